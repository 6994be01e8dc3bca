// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: the enums and value types
// that the dashboard uses, with values of the stand-in's own.
using System;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    /// <summary>
    /// Plain enums and data holders with no behaviour of their own. Both [Flags] enums use one
    /// distinct bit per member, so several states can be combined in one value and tested with a
    /// bitwise AND. PI_VAR_UNION is a struct whose _rawData starts null. PI_LARGE_VAR_UNION is a
    /// class that gives each instance its own new 10-byte _rawData buffer. HomeParams and
    /// GroupMembersInfo are reference types whose fields start at their defaults.
    /// </summary>
    public enum MC_FUNC_IDS : ushort
    {
        ELMO_GET_PARAM = 1,
        ELMO_GET_ARRAY = 2,
        ELMO_CALL = 3,
        END_MOTION_EVENT = 100
    }

    public enum MC_BUFFERED_MODE_ENUM
    {
        mcAborting = 0,
        mcBuffered = 1,
        mcBlendingLow = 2,
        mcBlendingPrevious = 3,
        mcBlendingNext = 4,
        mcBlendingHigh = 5
    }

    public enum MC_COORD_SYSTEM_ENUM
    {
        MC_COORD_CS_ACS = 0,
        MC_COORD_CS_MCS = 1,
        MC_COORD_CS_PCS = 2,
        MC_COORD_CS_UCS = 3,
        OBJECT = 4
    }

    public enum MC_DIRECTION_ENUM
    {
        mcPositiveDirection = 0,
        mcShortestWay = 1,
        mcNegativeDirection = 2,
        mcCurrentDirection = 3
    }

    public enum MC_HOME_DIRECTION_ENUM
    {
        mcPositiveHomeDirection = 0,
        mcNegativeHomeDirection = 1
    }

    public enum MC_SWITCH_MODE_ENUM
    {
        mcOn = 0,
        mcOff = 1,
        mcRisingEdge = 2,
        mcFallingEdge = 3
    }

    public enum MMC_HOME_MODE_ENUM
    {
        MMC_HOME_ABSOLUTE_SWITCH = 0,
        MMC_HOME_LIMIT_SWITCH = 1,
        MMC_HOME_REFERENCE_PULSE = 2,
        MMC_HOME_DIRECT = 3
    }

    public enum OPM402
    {
        None = 0,
        ProfilePosition = 1,
        ProfileVelocity = 3,
        ProfileTorque = 4,
        Homing = 6,
        InterpolatedPosition = 7,
        CyclicSyncPosition = 8,
        CyclicSyncVelocity = 9,
        CyclicSyncTorque = 10
    }

    [Flags]
    public enum MC_STATE_SINGLE
    {
        MC_ERROR_STOP_SINGLE = 0x8,
        MC_DISABLED = 0x10,
        MC_STOPPING_SINGLE = 0x20,
        MC_STANDEBY_SINGLE = 0x40,
        MC_DISCRETE_MOTION = 0x80,
        MC_CONTINUOUS_MOTION = 0x100,
        MC_SYNCHRONIZED_MOTION = 0x200,
        MC_HOMING_SINGLE = 0x400,
        MC_ACCELERATING_SINGLE = 0x800,
        MC_DECCELERATING_SINGLE = 0x1000,
        MC_CONSTANT_VELOCITY = 0x2000
    }

    [Flags]
    public enum MC_STATE_GROUP : uint
    {
        MC_GROUP_ERROR_STOP_VALID = 0x4000,
        MC_GROUP_DISABLED_VALID = 0x8000,
        MC_GROUP_HOMING_VALID = 0x10000,
        MC_GROUP_STANDBY_VALID = 0x20000,
        MC_GROUP_MOVING_VALID = 0x40000,
        MC_GROUP_STOPPING_VALID = 0x80000
    }

    public enum MC_CONDITIONFB_OPERATION_TYPE
    {
        MC_CONDITIONFB_EQUAL = 0,
        MC_CONDITIONFB_LESS_THAN = 1,
        MC_CONDITIONFB_GREATER_THAN = 2,
        OUT_FALSE_IN_FALSE = 3
    }

    public enum MMC_PARAMETER_LIST_ENUM
    {
        MMC_MAX_VELOCITY_PARAM = 0,
        MMC_MAX_ACCELERATION_PARAM = 1,
        MMC_MAX_DECELERATION_PARAM = 2,
        MMC_MAX_JERK_PARAM = 3,
        MMC_POSITION_WINDOW_PARAM = 4,
        MMC_MAX_POSITION_PARAM = 5,
        MMC_MIN_POSITION_PARAM = 6
    }

    public enum MMC_BOOLEAN_PARAMETER_LIST_ENUM
    {
        MMC_ENABLE_LIMITS_PARAM = 0,
        MMC_SW_LIMITS_ACTIVE_PARAM = 1,
        MMC_ENABLE_MODULO_PARAM = 2,
        MMC_USER_BOOL_PARAM = 3
    }

    public enum NC_TRANSITION_MODE_ENUM
    {
        TMNone = 0,
        TMStartVelocity = 1,
        TMConstantVelocity = 2,
        TMCornerDistance = 3,
        TMMaxCornerDeviation = 4
    }

    public enum NC_MOTION_TABLE_TYPE_ENUM
    {
        Spline = 0,
        Polynom = 1
    }

    public enum NC_ONLINE_SPLINE_MODE_ENUM
    {
        PROG_ABSOLUTE_MOVE = 0,
        PROG_RELATIVE_MOVE = 1
    }

    public enum PIVarDirection
    {
        PI_INPUT = 0,
        PI_OUTPUT = 1
    }

    public enum VAR_TYPE
    {
        FTPI_VT_UNSIGNED8 = 0,
        FTPI_VT_SIGNED8 = 1,
        FTPI_VT_UNSIGNED16 = 2,
        FTPI_VT_SIGNED16 = 3,
        FTPI_VT_UNSIGNED32 = 4,
        FTPI_VT_SIGNED32 = 5,
        FTPI_VT_FLOAT = 6,
        FTPI_VT_MESSAGE = 7
    }

    public enum LARGE_VAR_TYPE
    {
        FTPI_VT_UNSIGNED64 = 0,
        FTPI_VT_SIGNED64 = 1,
        FTPI_VT_DOUBLE64 = 2,
        FTPI_VT_BYTE_ARRAY = 3,
        NC_EC_TYPE_MEM_READ_REQ = 4
    }

    public enum LoadType
    {
        Firmware = 0,
        Resource = 1,
        EcatConfig = 2,
        UserFiles = 3
    }

    public enum Stage
    {
        Transfer = 0,
        Burn = 1,
        Done = 2
    }

    public enum Error
    {
        ec_OK = 0,
        FILE_NOT_FOUND = 1,
        TRANSFER_FAILED = 2
    }

    public struct PI_VAR_UNION
    {
        public byte _byte;
        public sbyte s_byte;
        public short _int16;
        public ushort _uint16;
        public int _int32;
        public uint _uint32;
        public float _single;
        public byte[] _rawData;
    }

    public class PI_LARGE_VAR_UNION
    {
        public ulong _uint64;
        public long _int64;
        public double _double;
        public byte[] _rawData = new byte[10];
    }

    public struct NC_PI_ENTRY
    {
        public byte[] pAliasing;
        public VAR_TYPE ucVarType;
        public uint uiBitSize;
        public uint uiBitOffset;
    }

    public class HomeParams
    {
        public double dbPosition;
        public MC_BUFFERED_MODE_ENUM eBufferMode;
        public MC_HOME_DIRECTION_ENUM eDirection;
        public MMC_HOME_MODE_ENUM eHomingMode;
        public MC_SWITCH_MODE_ENUM eSwitchMode;
        public float fAcceleration;
        public float fDistanceLimit;
        public float fTorqueLimit;
        public float fVelocity;
        public byte ucExecute;
        public uint uiTimeLimit;
    }

    public class GroupMembersInfo
    {
        public string[] AxisNames;
    }
}
