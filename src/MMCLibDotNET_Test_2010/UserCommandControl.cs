/*
 * Gives a panel that runs program-file commands by name on the controller behind a connection
 * handle: start, stop, existence check, running check, a query for any running program, and
 * removal. Every button handler takes the same path. It refuses with a message when there is no
 * connection data or the handle is 0, builds a new MMCUserCommand from the handle and calls one
 * method with the name in the text box. It then reports a nonzero short return as an error code
 * and zero as success. Init only stores the data and panel and subscribes to no change event, so
 * the handle is checked anew at each click.
 */
using System;
using System.Windows.Forms;
using GMAS_Lib_test;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace MMCLibDotNET_Test_2010
{
    public partial class UserCommandControl : UserControl, IParentPanel
    {
        public UserCommandControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the panel given to Init; null before Init runs.
        /// </summary>
        public Panel GetPanel()
        {
            return mainPanel;
        }

        public GMAS_Lib_test.ConnectivityData ConnectData
        {
            get
            {
                return connectData;
            }
            set
            {
                connectData = value;
            }
        }


        /// <summary>
        /// No buttons are enabled or disabled here; connection state is tested per click instead.
        /// </summary>
        public void Init(ConnectivityData data, Panel pnl)
        {
            ConnectData = data;
            mainPanel = pnl;
        }

        private Panel mainPanel;
        private GMAS_Lib_test.ConnectivityData connectData;

        /// <summary>
        /// Read anew on each use, so one click reads the box once for the call and again for each
        /// message built.
        /// </summary>
        private string Program
        {
            get
            {
                return textBoxProgram.Text;
            }
        }

        /// <summary>
        /// A handle of 0 counts as no connection; every handler makes this same test before it
        /// builds a command object.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (null == ConnectData || 0 == ConnectData.Handle)
            {
                MessageBox.Show("Invalid connection handler", "GMAS Programs");
            }
            else
            {
                // A fresh command object is built per click and none is kept between calls.
                // connectData and ConnectData hold the same value, since the property only passes
                // the field through.
                MMCUserCommand cmdObj = new MMCUserCommand(connectData.Handle);
                try
                {
                    short ret = cmdObj.StartProgram(Program);
                    // A return of 0 means success; any other value is shown as given in the error
                    // message.
                    if (0 != ret)
                    {
                        MessageBox.Show(String.Format("Operation Start for program {0} failed with error {1}", Program, ret), "GMAS Programs");
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Program {0} was started successfully", Program), "GMAS Programs");
                    }
                }
                catch (Exception ex)
                {
                    // Every exception type is caught and only its Message is shown, unlike the SDO
                    // panel, which shows the full MMCException text.
                    MessageBox.Show(ex.Message, "GMAS Programs");
                }
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (null == ConnectData || 0 == ConnectData.Handle)
            {
                MessageBox.Show("Invalid connection handler", "GMAS Programs");
            }
            else
            {
                MMCUserCommand cmdObj = new MMCUserCommand(connectData.Handle);
                try
                {
                    // Same checks and reporting as Start; only the call and the message wording
                    // differ.
                    short ret = cmdObj.StopProgram(Program);
                    if (0 != ret)
                    {
                        MessageBox.Show(String.Format("Operation Stop for program {0} failed with error {1}", Program, ret), "GMAS Programs");
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Program {0} was stopped successfully", Program), "GMAS Programs");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "GMAS Programs");
                }
            }

        }

        private void buttonIsExist_Click(object sender, EventArgs e)
        {
            if (null == ConnectData || 0 == ConnectData.Handle)
            {
                MessageBox.Show("Invalid connection handler", "GMAS Programs");
            }
            else
            {
                MMCUserCommand cmdObj = new MMCUserCommand(connectData.Handle);
                try
                {
                    bool exist;
                    // The out flag is only shown when the return is 0; on a nonzero return only
                    // the error code is reported.
                    short ret = cmdObj.IsFileExist(Program, out exist);
                    if (0 != ret)
                    {
                        MessageBox.Show(String.Format("Operation IsExist for program {0} failed with error {1}", Program, ret), "GMAS Programs");
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Program {0} {1}", Program,exist ? "exists" : "not exists"), "GMAS Programs");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "GMAS Programs");
                }
            }

        }

        private void buttonIsRunning_Click(object sender, EventArgs e)
        {
            if (null == ConnectData || 0 == ConnectData.Handle)
            {
                MessageBox.Show("Invalid connection handler", "GMAS Programs");
            }
            else
            {
                MMCUserCommand cmdObj = new MMCUserCommand(connectData.Handle);
                try
                {
                    bool running;
                    // Same pattern as the existence check, with the out flag choosing between
                    // "running" and "not running".
                    short ret = cmdObj.IsProgramRunning(Program, out running);
                    if (0 != ret)
                    {
                        MessageBox.Show(String.Format("Operation IsRunning for program {0} failed with error {1}", Program, ret), "GMAS Programs");
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Program {0} {1}", Program, running ? "running" : "not running"), "GMAS Programs");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "GMAS Programs");
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (null == ConnectData || 0 == ConnectData.Handle)
            {
                MessageBox.Show("Invalid connection handler", "GMAS Programs");
            }
            else
            {
                MMCUserCommand cmdObj = new MMCUserCommand(connectData.Handle);
                try
                {
                    // Removal uses the same name field, so the file named there is the one
                    // removed, infiloop.gexe as the box first shows.
                    short ret = cmdObj.RemoveFile(Program);
                    if (0 != ret)
                    {
                        MessageBox.Show(String.Format("Operation Remove for program {0} failed with error {1}", Program, ret), "GMAS Programs");
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Program {0} was removed successfully", Program), "GMAS Programs");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "GMAS Programs");
                }
            }


        }

        private void buttonIsAnyGEXE_Click(object sender, EventArgs e)
        {
            if (null == ConnectData || 0 == ConnectData.Handle)
            {
                MessageBox.Show("Invalid connection handler", "GMAS Programs");
            }
            else
            {
                MMCUserCommand cmdObj = new MMCUserCommand(connectData.Handle);
                try
                {
                    // Both ref values are set first because C# requires ref arguments to be
                    // definitely assigned; if running stays false, the name is never shown.
                    bool running = false;
                    string running_program = null;
                    short ret = cmdObj.IsAnyGexeRunning(ref running_program, ref running);
                    if (0 != ret)
                    {
                        MessageBox.Show(String.Format("Operation IsAnyGexeRunning failed with error {0}", ret), "GMAS Programs");
                    }
                    else
                    {
                        // The running program's name comes from the call, not the text box, so
                        // this query ignores the typed name.
                        MessageBox.Show(running ? String.Format("Program {0} is running", running_program) : "No GEXE Program running", "GMAS Programs");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "GMAS Programs");
                }
            }

        }
    }
}
