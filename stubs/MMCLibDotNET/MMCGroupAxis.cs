// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: a group axis of the simulated
// G-MAS. Its positions are its members'; a path move ends at once at the path's last point.
using System;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public partial class MMCGroupAxis : MMCAxis
    {
        public double Acceleration = 1000;
        public double Deceleration = 1000;
        public double Jerk = 20000;
        public double Velocity = 100;
        public byte Superimposed;
        public MC_COORD_SYSTEM_ENUM CoordSystem = MC_COORD_SYSTEM_ENUM.MC_COORD_CS_ACS;
        public MC_BUFFERED_MODE_ENUM GroupBufferedMode = MC_BUFFERED_MODE_ENUM.mcAborting;
        public NC_TRANSITION_MODE_ENUM TransitionMode = NC_TRANSITION_MODE_ENUM.TMNone;
        public double[] AuxPoint = new double[16];
        public double[] EndPoint = new double[16];
        public double[] TransitionParameter = new double[16];

        public MMCGroupAxis(string groupName, int connectionHandle)
            : base(groupName, connectionHandle, Gmas.Get(connectionHandle).Group(groupName).Reference)
        {
        }

        private GroupState State
        {
            get { return Controller.Group(AxisName); }
        }

        private void Check()
        {
            Controller.Group(AxisName);
        }

        // the group, which a motion command needs enabled
        private GroupState Moving
        {
            get
            {
                GroupState group = State;
                if (!group.Enabled)
                    throw new MMCException(MMCException.GroupDisabled, AxisName);
                return group;
            }
        }

        // the members end at the point, one coordinate a member
        private void MoveTo(GroupState group, double[] point)
        {
            Gmas gmas = Controller;
            for (int i = 0; i < group.Members.Length && i < point.Length; i++)
                gmas.Axis(group.Members[i]).Position = point[i];
            if (group.EndMotionEvent)
                gmas.Send(MC_FUNC_IDS.END_MOTION_EVENT, AxisReference, 0, AxisName);
        }

        public GroupMembersInfo GetGroupMembersInfo()
        {
            GroupMembersInfo info = new GroupMembersInfo();
            info.AxisNames = (string[])State.Members.Clone();
            return info;
        }

        public void GroupEnable()
        {
            GroupState group = State;
            foreach (string member in group.Members)
                Controller.Axis(member).Powered = true;
            group.Enabled = true;
        }

        public void GroupDisable()
        {
            GroupState group = State;
            foreach (string member in group.Members)
                Controller.Axis(member).Powered = false;
            group.Enabled = false;
        }

        public uint GroupReadStatus(ref ushort error)
        {
            GroupState group = State;
            error = 0;
            return (uint)(group.Enabled ? MC_STATE_GROUP.MC_GROUP_STANDBY_VALID : MC_STATE_GROUP.MC_GROUP_DISABLED_VALID);
        }

        public void GroupReadActualPosition(MC_COORD_SYSTEM_ENUM coordSystem, ref double[] position)
        {
            GroupState group = State;
            for (int i = 0; i < group.Members.Length; i++)
                position[i] = Controller.Axis(group.Members[i]).Position;
        }

        /// <summary>
        /// Always 0 in this stub, unlike the real library, which reports the group's measured
        /// velocity from the controller.
        /// </summary>
        public double GroupReadActualVelocity(MC_COORD_SYSTEM_ENUM coordSystem)
        {
            Check();
            return 0;
        }

        public ushort GroupReadError()
        {
            Check();
            return 0;
        }

        public void EnableEndMotionEvent()
        {
            State.EndMotionEvent = true;
        }

        public void DisableEndMotionEvent()
        {
            State.EndMotionEvent = false;
        }

        public void SetParameter(double value, MMC_PARAMETER_LIST_ENUM parameter, int index)
        {
            State.Params[(int)parameter] = value;
        }

        public double GetParameter(MMC_PARAMETER_LIST_ENUM parameter, int index)
        {
            double value;
            State.Params.TryGetValue((int)parameter, out value);
            return value;
        }

        public void SetBoolParameter(uint value, MMC_BOOLEAN_PARAMETER_LIST_ENUM parameter, int index)
        {
            State.BoolParams[(int)parameter] = value;
        }

        public uint GetBoolParameter(MMC_BOOLEAN_PARAMETER_LIST_ENUM parameter, int index)
        {
            uint value;
            State.BoolParams.TryGetValue((int)parameter, out value);
            return value;
        }

        /// <summary>
        /// Only checks that the group exists and returns at once, while the real library hands the
        /// wait condition to the controller.
        /// </summary>
        public void WaitUntilConditionFB(double value, int rowNumber, int stampNumber, MC_CONDITIONFB_OPERATION_TYPE operation,
                                         ushort timeOutValueMsec, byte executionMode)
        {
            Check();
        }

        public uint SelectPath(MC_COORD_SYSTEM_ENUM coordSystem, string fileName, byte executionMode)
        {
            Check();
            return Controller.LoadTable(fileName);
        }

        public void UnSelectPath(uint memHandle, byte executionMode)
        {
            Gmas gmas = Controller;
            Check();
            gmas.Table(memHandle);
            gmas.Tables.Remove(memHandle);
        }

        // the lengths of the path's segments, from segment 'start' on, at most 'count' of them
        public uint PathGetLengths(uint memHandle, uint start, uint count, bool fromFile, ref double[] lengths)
        {
            double[][] points = Controller.Table(memHandle);
            uint segments = points.Length > 1 ? (uint)points.Length - 1 : 0;
            uint n = start < segments ? Math.Min(count, segments - start) : 0;
            lengths = new double[n];
            for (uint i = 0; i < n; i++)
            {
                double[] a = points[start + i], b = points[start + i + 1];
                double sum = 0;
                for (int c = 0; c < Math.Min(a.Length, b.Length); c++)
                    sum += (b[c] - a[c]) * (b[c] - a[c]);
                lengths[i] = Math.Sqrt(sum);
            }
            return n;
        }

        /// <summary>
        /// The transition, coordinate-system, buffered and superimposed arguments are ignored here,
        /// unlike the real library, which passes them to the controller for the path motion.
        /// </summary>
        public uint MovePath(double[] transitionParameter, MC_COORD_SYSTEM_ENUM coordSystem, NC_TRANSITION_MODE_ENUM transitionMode,
                             MC_BUFFERED_MODE_ENUM bufferedMode, uint memHandle, byte superimposed, byte executionMode)
        {
            GroupState group = Moving;
            double[][] points = Controller.Table(memHandle);
            if (points.Length > 0)
                MoveTo(group, points[points.Length - 1]);
            return memHandle;
        }
    }
}
