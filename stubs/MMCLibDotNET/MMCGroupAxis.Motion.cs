// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: the group moves of the simulated
// G-MAS. A move needs the group enabled and ends at once at its end point.
using System;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public partial class MMCGroupAxis
    {
        public void MoveLinearAbsolute(double velocity, double acceleration, double[] endPoint, double[] transitionParameter,
                                       MC_COORD_SYSTEM_ENUM coordSystem, NC_TRANSITION_MODE_ENUM transitionMode,
                                       MC_BUFFERED_MODE_ENUM bufferedMode, byte executionMode)
        {
            MoveTo(Moving, endPoint);
        }

        // an arc from where the members are, through the aux point, to the end point: three points on one line make none
        public void MoveCircularAbsolute(double velocity, double acceleration, double[] auxPoint, double[] endPoint,
                                         double[] transitionParameter, MC_COORD_SYSTEM_ENUM coordSystem,
                                         NC_TRANSITION_MODE_ENUM transitionMode, MC_BUFFERED_MODE_ENUM bufferedMode,
                                         byte executionMode)
        {
            GroupState group = Moving;
            double uu = 0, vv = 0, uv = 0;
            for (int i = 0; i < group.Members.Length; i++)
            {
                double start = Controller.Axis(group.Members[i]).Position;
                double u = auxPoint[i] - start, v = endPoint[i] - start;
                uu += u * u;
                vv += v * v;
                uv += u * v;
            }
            if (uu * vv - uv * uv <= 1e-9 * uu * vv)
                throw new MMCException(MMCException.InvalidArgument, "start, aux point and end point on one line");
            MoveTo(group, endPoint);
        }

        public void GroupStop(double deceleration, double jerk, MC_BUFFERED_MODE_ENUM bufferedMode)
        {
            GroupState group = Moving;
        }
    }
}
