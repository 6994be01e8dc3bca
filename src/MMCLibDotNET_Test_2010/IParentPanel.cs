/*
 * Lets a control report the panel that hosts it.
 */
using System.Windows.Forms;

namespace GMAS_Lib_test
{
    public interface IParentPanel
    {
        Panel GetPanel();
    }
}
