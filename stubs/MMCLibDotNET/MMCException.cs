// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: the exception that every call
// throws on an error, with the stand-in's own error codes.
using System;
using System.Collections.Generic;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    /// <summary>
    /// Each error code maps to a description and a category. The message is the description joined
    /// to the detail text, and MMCError returns the code. The SwappedParam overloads reverse the
    /// byte order of 16- and 32-bit values: 0x1234 becomes 0x3412, and 0x11223344 becomes
    /// 0x44332211.
    /// </summary>
    public class MMCException : Exception
    {
        internal const short InvalidHandle = 1;
        internal const short ConnectionFailed = 2;
        internal const short UnknownName = 3;
        internal const short AxisDisabled = 4;
        internal const short GroupDisabled = 5;
        internal const short UnknownVariable = 6;
        internal const short FileNotFound = 7;
        internal const short InvalidArgument = 8;
        internal const short UnknownTable = 9;

        // code -> description, category
        internal static readonly Dictionary<short, string[]> Descriptions = new Dictionary<short, string[]>
        {
            { InvalidHandle, new[] { "Invalid connection handle", "Communication" } },
            { ConnectionFailed, new[] { "Connection failed", "Communication" } },
            { UnknownName, new[] { "Unknown axis or group name", "Configuration" } },
            { AxisDisabled, new[] { "Axis is disabled", "Motion" } },
            { GroupDisabled, new[] { "Group is disabled", "Motion" } },
            { UnknownVariable, new[] { "Unknown variable", "Elmo Command" } },
            { FileNotFound, new[] { "File not found", "Files" } },
            { InvalidArgument, new[] { "Invalid argument", "Arguments" } },
            { UnknownTable, new[] { "Unknown table handle", "Tables" } },
        };

        private readonly short error;

        internal MMCException(short code, string detail)
            : base(Descriptions[code][0] + ": " + detail)
        {
            error = code;
        }

        public short MMCError
        {
            get { return error; }
        }
    }

    public class InternalArgs
    {
        public class SwappedParam
        {
            public static ushort Swap(ushort value)
            {
                return (ushort)((value >> 8) | (value << 8));
            }

            public static short Swap(short value)
            {
                return (short)Swap((ushort)value);
            }

            public static uint Swap(uint value)
            {
                return (value >> 24) | ((value >> 8) & 0xFF00) | ((value << 8) & 0xFF0000) | (value << 24);
            }
        }
    }
}
