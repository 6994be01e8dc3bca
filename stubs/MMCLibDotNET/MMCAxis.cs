// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: the base of a single axis and
// a group axis, bound to a name on one connection of the simulated G-MAS.
namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public abstract class MMCAxis
    {
        private readonly string name;
        private readonly int handle;
        private readonly ushort reference;

        protected MMCAxis(string axisName, int connectionHandle, ushort axisReference)
        {
            name = axisName;
            handle = connectionHandle;
            reference = axisReference;
        }

        public string AxisName
        {
            get { return name; }
        }

        public ushort AxisReference
        {
            get { return reference; }
        }

        internal Gmas Controller
        {
            get { return Gmas.Get(handle); }
        }
    }
}
