// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: the synchronous Elmo get/set of
// parameters and arrays of a single axis, on the same Elmo variable store as the async calls.
using System.Globalization;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public partial class MMCSingleAxis
    {
        public void ElmoSetParam(byte[] name, int value)
        {
            ElmoCommand(Text(name) + "=" + value.ToString(CultureInfo.InvariantCulture));
        }

        public int ElmoGetIntParam(byte[] name)
        {
            return (int)ElmoVar(State, Text(name));
        }

        public void ElmoSetArray(byte[] name, short index, int value)
        {
            ElmoCommand(Text(name) + "[" + index + "]=" + value.ToString(CultureInfo.InvariantCulture));
        }

        public void ElmoSetArray(byte[] name, short index, float value)
        {
            ElmoCommand(Text(name) + "[" + index + "]=" + value.ToString(CultureInfo.InvariantCulture));
        }

        public int ElmoGetIntArray(byte[] name, short index)
        {
            return (int)ElmoVar(State, Text(name) + "[" + index + "]");
        }
    }
}
