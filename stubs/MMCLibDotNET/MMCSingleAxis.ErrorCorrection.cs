// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: error-correction tables of an
// axis of the simulated G-MAS. A table comes from the user-file store, so a file not there is an error.
namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public partial class MMCSingleAxis
    {
        public void ErrorCorrectionActivate(string fileName)
        {
            Check();
            Controller.File(fileName);
        }

        public void ErrorCorrectionDeactivate()
        {
            Check();
        }
    }
}
