/*
 * Starts the WinForms sample: enables visual styles, then runs SampleForm's message loop until
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace GMAS_Lib_test
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new SampleForm());
        }
    }
}
