using System.Diagnostics;

namespace GMAS_Lib_test
{
    public class Stopper
    {
        private readonly Stopwatch watch = new Stopwatch();
        private double interval;

        public Stopper()
        {
        }

        public Stopper(bool start)
        {
            if (start)
                watch.Start();
        }

        /// <summary>
        /// Milliseconds between the last DebugStart and DebugStop
        /// </summary>
        public double Interval
        {
            get { return interval; }
        }

        [Conditional("DEBUG")]
        public void DebugStart()
        {
            watch.Reset();
            watch.Start();
        }

        [Conditional("DEBUG")]
        public void DebugStop()
        {
            watch.Stop();
            interval = watch.Elapsed.TotalMilliseconds;
        }

        /// <summary>
        /// Stops and returns the milliseconds elapsed since the start
        /// </summary>
        public double StopEx()
        {
            watch.Stop();
            return watch.Elapsed.TotalMilliseconds;
        }
    }
}
