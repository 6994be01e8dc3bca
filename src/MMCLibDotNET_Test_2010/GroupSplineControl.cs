/*
 * A WinForms panel that runs spline path motion and reads or writes parameters on the group axis
 * held by a shared ConnectivityData. Init must run before any click: it stores the data and panel,
 * subscribes to data changes, fills the combo boxes from enums and sets the initial enabled state.
 * Starting a spline sequence selects a path file, logs the spline lengths, starts MovePath with
 * the chosen transition mode, then polls the group status until motion ends and unselects the
 * path. MemHandle is the one handle shared by the path sequence and the table setup, with
 * UInt32.MaxValue meaning none is held.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using System.Threading.Tasks;

namespace GMAS_Lib_test
{
    public class GroupSplineControl : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;

        private Label label1;
        private Button btnSelectPath;
        private Label label3;
        private ComboBox cmbTransMode;
        private TextBox tbPath;
        private ComboBox cmbBoolParam;
        private ComboBox cmbParam;
        private Label label2;
        private Label label4;
        private Button btnReadBoolParam;
        private Button btnReadParam;
        private TextBox tbBoolValue;
        private TextBox tbValue;
        private Button btnWrite;
        private Button btnWriteBool;
        private Button btnWaitFor;
        private Button buttonInitTable;

        /// <summary>
        /// Sentinel UInt32.MaxValue means no path or table handle is held, so the handlers skip
        /// unselecting or unloading.
        /// </summary>
        UInt32 MemHandle = UInt32.MaxValue;

        private IContainer components = null;
        
        public GroupSplineControl()
        {
            InitializeComponent();
        }

        public ConnectivityData ConnectData
        {
            get { return connectData; }
            set { connectData = value; }
        }

        public Panel GetPanel()
        {
            return panel;
        }

        /// <summary>
        /// Must be called once before the control is used, because every handler dereferences
        /// ConnectData.
        /// </summary>
        public void Init(ConnectivityData data, Panel pnl)
        {
            ConnectData = data;
            panel = pnl;
            // Keeps the button state in step with later connection or group changes.
            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);

            foreach (Object obj in Enum.GetValues(typeof(NC_TRANSITION_MODE_ENUM)))
                cmbTransMode.Items.Add(obj);

            foreach (Object obj in Enum.GetValues(typeof(MMC_BOOLEAN_PARAMETER_LIST_ENUM)))
                cmbBoolParam.Items.Add(obj);

            // A selected item is needed because the read and write handlers cast SelectedItem to
            // the enum; unboxing a null item would throw.
            cmbBoolParam.SelectedIndex = 0;

            foreach (Object obj in Enum.GetValues(typeof(MMC_PARAMETER_LIST_ENUM)))
                cmbParam.Items.Add(obj);

            cmbParam.SelectedIndex = 0;
            // Applies the current connection state at once rather than waiting for the first
            // change event.
            ConnectData_OnDataChange();
        }

        /// <summary>
        /// Disables the controls when the connection is invalid or no group axis exists; otherwise
        /// it enables them and shows the group's current transition mode.
        /// </summary>
        void ConnectData_OnDataChange()
        {
            if (!ConnectData.IsValid || ConnectData.GroupAxis == null)
                EnableButtons(false);
            else
            {
                EnableButtons(true);
                cmbTransMode.SelectedItem = ConnectData.GroupAxis.TransitionMode;
            }
        }

        /// <summary>
        /// btnWaitFor is not switched here; its handler checks for a null group itself.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            cmbTransMode.Enabled = enable;
            btnSelectPath.Enabled = enable;
            tbPath.Enabled = enable;
            buttonInitTable.Enabled = enable;
            btnWrite.Enabled = enable;
            btnWriteBool.Enabled = enable;
            btnReadParam.Enabled = enable;
            btnReadBoolParam.Enabled = enable;
        }

        /// <summary>
        /// Runs as async void on the UI thread: a failure in the select or move stage shows a
        /// message and ends the sequence, and only the status wait awaits.
        /// </summary>
        private async void btnSelectPath_Click(object sender, EventArgs e)
        {
            string strFile = tbPath.Text;
            double[] LengthArr = null;
            UInt32 retValue;

            try
            {
                // Releases the previously selected path so that only one selection is held at a
                // time.
                if (MemHandle != UInt32.MaxValue)
                {
                    ConnectData.GroupAxis.UnSelectPath(MemHandle, 1);
                }

                // select the path on the DSP - to get the memory handle
                MemHandle = ConnectData.GroupAxis.SelectPath(MC_COORD_SYSTEM_ENUM.OBJECT, strFile, 1);
                ConnectData.ToOutput("SelectPath command accepted  for group " + ConnectData.GroupAxis.AxisName);

                // get the lengths for all splines in the path
                retValue = ConnectData.GroupAxis.PathGetLengths(MemHandle, 0, 7, true, ref LengthArr);
                // retValue is the number of lengths returned, and zero counts as failure; for
                // example, 3 prints lines N 1 to N 3 from LengthArr[0] to LengthArr[2].
                if (retValue == 0)
                {
                    ConnectData.ToOutput("Path lengths failed: " + retValue);
                    return;
                }
                else
                {
                    ConnectData.ToOutput(string.Format("Path lengths ({0}) : ", retValue));
                    for (int i = 0; i < retValue; i++)
                    {
                        ConnectData.ToOutput(string.Format("    N {0} - {1}", i + 1, LengthArr[i]));
                    }
                }
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MmcException");
                return;
            }

            String strDescription;
            String strCategoryName;
            try
            {
                // The handle returned by MovePath replaces the selection handle, and UnSelectPath
                // later receives this value.
                MemHandle = ConnectData.GroupAxis.MovePath(ConnectData.GroupAxis.TransitionParameter,
                                                           ConnectData.GroupAxis.CoordSystem,
                                                           (NC_TRANSITION_MODE_ENUM)cmbTransMode.SelectedItem,
                                                           ConnectData.GroupAxis.GroupBufferedMode,
                                                           MemHandle,
                                                           ConnectData.GroupAxis.Superimposed,
                                                           1);
                ConnectData.ToOutput("MovePath command accepted  for group " + ConnectData.GroupAxis.AxisName);
            }
            catch (MMCException ex)
            {
                // The raw exception is shown first, then the error code is cast to short to look
                // up a readable description and category title.
                MessageBox.Show(ex.ToString(), "MmcException");

                // get error description from the ID 
                MMCConnection.GetErrorCodeDescriptionByID(ConnectData.Handle, (short)ex.MMCError, 0, out strDescription, out strCategoryName);
                MessageBox.Show(strDescription, strCategoryName);
                return;
            }

            // Wait for end of path motion
            UInt16 errorValue = 0;
            UInt32 groupStatus = 0;
            // Disabling the whole control blocks every click, including a second start, while the
            // loop awaits.
            Enabled = false;
            try
            {
                while (true)
                {
                    groupStatus = ConnectData.GroupAxis.GroupReadStatus(ref errorValue);
                    // Masks the status with each flag and stops on either standby (normal end) or
                    // error stop, so a failed motion also ends the wait.
                    if (((MC_STATE_GROUP)groupStatus & MC_STATE_GROUP.MC_GROUP_STANDBY_VALID) == MC_STATE_GROUP.MC_GROUP_STANDBY_VALID
                        || ((MC_STATE_GROUP)groupStatus & MC_STATE_GROUP.MC_GROUP_ERROR_STOP_VALID) == MC_STATE_GROUP.MC_GROUP_ERROR_STOP_VALID)
                        break;

                    // The await yields the UI thread between polls, so the form stays responsive
                    // while waiting 500 ms.
                    await Task.Delay(500);
                }
                
                // Resetting to the sentinel after unselecting stops the next start from
                // unselecting the same handle again.
                ConnectData.GroupAxis.UnSelectPath(MemHandle, 1);
                MemHandle = UInt32.MaxValue;
                ConnectData.ToOutput("UnSelectPath command accepted  for group " + ConnectData.GroupAxis.AxisName);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MmcException");
            }
            // Runs even after an exception in the wait, because that catch does not return, so the
            // control is not left disabled.
            Enabled = true;
        }

        /// <summary>
        /// Unloads any handle already held, then creates a new spline motion table through
        /// InitTableEx bound to the group's axis reference and keeps its handle in MemHandle.
        /// </summary>
        private void buttonInitTable_Click(object sender, EventArgs e)
        {
            try
            {
                if (MemHandle != UInt32.MaxValue)
                {
                    MMCConnection.UnloadTable(ConnectData.Handle, MemHandle);
                }

                MemHandle = MMCConnection.InitTableEx(ConnectData.Handle, 1000, 2,
                                                      MC_BUFFERED_MODE_ENUM.mcAborting, NC_MOTION_TABLE_TYPE_ENUM.Spline,
                                                      MC_COORD_SYSTEM_ENUM.OBJECT, NC_ONLINE_SPLINE_MODE_ENUM.PROG_RELATIVE_MOVE,
                                                      0x3C,
                                                      0x05,
                                                      ConnectData.GroupAxis.AxisReference, 
                                                      2,
                                                      true, true, false, false, true);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MmcException");
                return;
            }
        }

        /// <summary>
        /// Parses the text as a double in the current culture; on failure nothing is sent. The
        /// value is written with index 0 to the selected group parameter.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            MMC_PARAMETER_LIST_ENUM enumParam = (MMC_PARAMETER_LIST_ENUM)cmbParam.SelectedItem;
            double value;
            if (!Double.TryParse(tbValue.Text, out value))
            {
                MessageBox.Show("Invalid Value");
                return;
            }

            try
            {
                ConnectData.GroupAxis.SetParameter(value, enumParam, 0);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MmcException");
                return;
            }
        }

        /// <summary>
        /// The value must parse as an unsigned integer: "1" parses, while "-1" or "true" fail and
        /// show Invalid Value without writing.
        /// </summary>
        private void btnWriteBool_Click(object sender, EventArgs e)
        {
            MMC_BOOLEAN_PARAMETER_LIST_ENUM enumParam = (MMC_BOOLEAN_PARAMETER_LIST_ENUM)cmbBoolParam.SelectedItem;
            uint value;
            if (!UInt32.TryParse(tbBoolValue.Text, out value))
            {
                MessageBox.Show("Invalid Value");
                return;
            }

            try
            {
                ConnectData.GroupAxis.SetBoolParameter(value, enumParam, 0);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MmcException");
                return;
            }
            
        }

        /// <summary>
        /// Reads the selected boolean parameter with index 0 and shows its value and enum name; on
        /// an exception only the error is shown.
        /// </summary>
        private void btnReadBoolParam_Click(object sender, EventArgs e)
        {
            UInt32 retValue = 0;
            MMC_BOOLEAN_PARAMETER_LIST_ENUM param = (MMC_BOOLEAN_PARAMETER_LIST_ENUM)cmbBoolParam.SelectedItem;

            try
            {
                // Retrieve an Axis Boolean Parameter
                retValue = ConnectData.GroupAxis.GetBoolParameter(param, 0);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            // Dispaly the Parmeter Name and Value        
            MessageBox.Show("Result of ReadBoolParameter = " + retValue.ToString()
                + "\nParam Name = " + param.ToString());
        }

        /// <summary>
        /// Same flow as the boolean read, but for the double-valued parameter list.
        /// </summary>
        private void btnReadParam_Click(object sender, EventArgs e)
        {
            double retValue = 0;
            MMC_PARAMETER_LIST_ENUM param = (MMC_PARAMETER_LIST_ENUM)cmbParam.SelectedItem;

            try
            {
                // Retrieve an Axis Parameter
                retValue = ConnectData.GroupAxis.GetParameter(param, 0);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            // Dispaly the Parmeter Name and Value        
            MessageBox.Show("Result of ReadParameter = " + retValue.ToString()
                + "\nParam Name = " + param.ToString());
        }

        /// <summary>
        /// Issues WaitUntilConditionFB with fixed arguments: compare value 1, row 0, stamp 0, a
        /// zero timeout and execution mode 1. An exception is shown, and nothing else reports the
        /// result.
        /// </summary>
        private void btnWaitFor_Click(object sender, EventArgs e)
        {
            if (ConnectData == null || ConnectData.GroupAxis == null)
                return;

            double cmpValue = 1;
            int rowNumber = 0;
            int stampNumber = 0;
            MC_CONDITIONFB_OPERATION_TYPE operation = MC_CONDITIONFB_OPERATION_TYPE.OUT_FALSE_IN_FALSE;
            ushort timeOutValueMsec = 0;
            byte executionMode = 1;

            try
            {
                // Wait for a state condition defining when to continue the sequence
                ConnectData.GroupAxis.WaitUntilConditionFB(cmpValue, rowNumber, stampNumber, 
                    operation, timeOutValueMsec, executionMode);
            }
            catch (MMCException ex)
            {
                // Show the result
                MessageBox.Show(ex.ToString(),"MMC Exception");
            }
        }

        /// <summary>
        /// Disposes the designer component container when called from Dispose() and not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the child controls; SuspendLayout and ResumeLayout batch the layout
        /// work, and tbPath starts with a default path on the controller's file system.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnSelectPath = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTransMode = new System.Windows.Forms.ComboBox();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.cmbBoolParam = new System.Windows.Forms.ComboBox();
            this.cmbParam = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnReadBoolParam = new System.Windows.Forms.Button();
            this.btnReadParam = new System.Windows.Forms.Button();
            this.tbBoolValue = new System.Windows.Forms.TextBox();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnWriteBool = new System.Windows.Forms.Button();
            this.btnWaitFor = new System.Windows.Forms.Button();
            this.buttonInitTable = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Spline Operations";
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.Location = new System.Drawing.Point(469, 25);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(170, 20);
            this.btnSelectPath.TabIndex = 7;
            this.btnSelectPath.Text = "Start Spline Sequence";
            this.btnSelectPath.UseVisualStyleBackColor = true;
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Transition Mode";
            // 
            // cmbTransMode
            // 
            this.cmbTransMode.FormattingEnabled = true;
            this.cmbTransMode.Location = new System.Drawing.Point(95, 24);
            this.cmbTransMode.Name = "cmbTransMode";
            this.cmbTransMode.Size = new System.Drawing.Size(145, 21);
            this.cmbTransMode.TabIndex = 9;
            // 
            // tbPath
            // 
            this.tbPath.Location = new System.Drawing.Point(245, 24);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(218, 20);
            this.tbPath.TabIndex = 11;
            this.tbPath.Text = "/mnt/jffs/usr/sample.spln";
            // 
            // cmbBoolParam
            // 
            this.cmbBoolParam.FormattingEnabled = true;
            this.cmbBoolParam.Location = new System.Drawing.Point(95, 51);
            this.cmbBoolParam.Name = "cmbBoolParam";
            this.cmbBoolParam.Size = new System.Drawing.Size(145, 21);
            this.cmbBoolParam.TabIndex = 12;
            // 
            // cmbParam
            // 
            this.cmbParam.FormattingEnabled = true;
            this.cmbParam.Location = new System.Drawing.Point(95, 78);
            this.cmbParam.Name = "cmbParam";
            this.cmbParam.Size = new System.Drawing.Size(145, 21);
            this.cmbParam.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Bool Param";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Param";
            // 
            // btnReadBoolParam
            // 
            this.btnReadBoolParam.Location = new System.Drawing.Point(247, 54);
            this.btnReadBoolParam.Name = "btnReadBoolParam";
            this.btnReadBoolParam.Size = new System.Drawing.Size(75, 23);
            this.btnReadBoolParam.TabIndex = 16;
            this.btnReadBoolParam.Text = "Read Bool";
            this.btnReadBoolParam.UseVisualStyleBackColor = true;
            this.btnReadBoolParam.Click += new System.EventHandler(this.btnReadBoolParam_Click);
            // 
            // btnReadParam
            // 
            this.btnReadParam.Location = new System.Drawing.Point(247, 78);
            this.btnReadParam.Name = "btnReadParam";
            this.btnReadParam.Size = new System.Drawing.Size(75, 23);
            this.btnReadParam.TabIndex = 17;
            this.btnReadParam.Text = "Read ";
            this.btnReadParam.UseVisualStyleBackColor = true;
            this.btnReadParam.Click += new System.EventHandler(this.btnReadParam_Click);
            // 
            // tbBoolValue
            // 
            this.tbBoolValue.Location = new System.Drawing.Point(334, 55);
            this.tbBoolValue.Name = "tbBoolValue";
            this.tbBoolValue.Size = new System.Drawing.Size(100, 20);
            this.tbBoolValue.TabIndex = 18;
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(334, 81);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(100, 20);
            this.tbValue.TabIndex = 19;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(440, 79);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 21;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnWriteBool
            // 
            this.btnWriteBool.Location = new System.Drawing.Point(440, 55);
            this.btnWriteBool.Name = "btnWriteBool";
            this.btnWriteBool.Size = new System.Drawing.Size(75, 23);
            this.btnWriteBool.TabIndex = 20;
            this.btnWriteBool.Text = "Write Bool";
            this.btnWriteBool.UseVisualStyleBackColor = true;
            this.btnWriteBool.Click += new System.EventHandler(this.btnWriteBool_Click);
            // 
            // btnWaitFor
            // 
            this.btnWaitFor.Location = new System.Drawing.Point(564, 54);
            this.btnWaitFor.Name = "btnWaitFor";
            this.btnWaitFor.Size = new System.Drawing.Size(75, 23);
            this.btnWaitFor.TabIndex = 22;
            this.btnWaitFor.Text = "Wait For";
            this.btnWaitFor.UseVisualStyleBackColor = true;
            this.btnWaitFor.Click += new System.EventHandler(this.btnWaitFor_Click);
            // 
            // buttonInitTable
            // 
            this.buttonInitTable.Location = new System.Drawing.Point(564, 78);
            this.buttonInitTable.Name = "buttonInitTable";
            this.buttonInitTable.Size = new System.Drawing.Size(75, 23);
            this.buttonInitTable.TabIndex = 23;
            this.buttonInitTable.Text = "Init Table";
            this.buttonInitTable.UseVisualStyleBackColor = true;
            this.buttonInitTable.Click += new System.EventHandler(this.buttonInitTable_Click);
            // 
            // GroupSplineControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.buttonInitTable);
            this.Controls.Add(this.btnWaitFor);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnWriteBool);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.tbBoolValue);
            this.Controls.Add(this.btnReadParam);
            this.Controls.Add(this.btnReadBoolParam);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbParam);
            this.Controls.Add(this.cmbBoolParam);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTransMode);
            this.Controls.Add(this.btnSelectPath);
            this.Controls.Add(this.label1);
            this.Name = "GroupSplineControl";
            this.Size = new System.Drawing.Size(642, 111);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
