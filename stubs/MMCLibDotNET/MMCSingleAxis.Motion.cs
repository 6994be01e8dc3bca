// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: single-axis motion commands
// of the simulated G-MAS. A discrete move (absolute, DS402 homing, PVT) ends at once at its target;
// a velocity move runs until Stop. A motion command on an axis that is off throws.
namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public class HomeDS402Params
    {
        public double dbPosition;
        public int iHomingMethod;
    }

    public partial class MMCSingleAxis
    {
        // a discrete move: stand still at the target, end-motion event
        private void MoveTo(AxisState axis, double position)
        {
            axis.Continuous = false;
            axis.Velocity = 0;
            axis.Position = position;
            Controller.EndMotion(axis);
        }

        // the profile is the axis' Velocity, Acceleration, Deceleration, Jerk and Direction; the simulated
        // move reaches the target at once, so it shapes nothing here
        public void MoveAbsolute(double position, MC_BUFFERED_MODE_ENUM mode)
        {
            // The stub ignores mode and replaces the current motion at once, whereas in the
            // library mcBuffered waits for the current motion to end.
            MoveTo(Moving, position);
        }

        public void MoveVelocity(double velocity, MC_BUFFERED_MODE_ENUM mode)
        {
            AxisState axis = Moving;
            axis.Continuous = true;
            axis.Velocity = velocity;
        }

        public void HomeDS402(HomeDS402Params parameters)
        {
            MoveTo(Moving, parameters.dbPosition);
        }

        // one point an index of the three lists
        public void MovePVT(double[] positions, double[] velocities, double[] times)
        {
            AxisState axis = Moving;
            if (positions.Length == 0 || velocities.Length != positions.Length || times.Length != positions.Length)
                throw new MMCException(MMCException.InvalidArgument, "PVT lists of " + positions.Length + ", " +
                                       velocities.Length + " and " + times.Length + " points");
            MoveTo(axis, positions[positions.Length - 1]);
        }
    }
}
