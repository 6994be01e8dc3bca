/*
 * A Windows Forms panel that runs one-off read commands against the single axis held by a
 * ConnectivityData object and writes the results to that object's output. Init supplies the data
 * and the host panel. It enables the seven command buttons only while the data is valid and has an
 * axis, and subscribes to OnDataChange so the buttons follow later changes. Each button handler
 * calls one axis query, then either shows the exception in a message box and returns, or formats
 * the result for ConnectData.ToOutput. Position, torque and velocity reads are repeated 100 times
 * with a Stopper to report an average call time, and the status read also decodes state bits into
 * the read-only checkboxes.
 */
#define DEBUG
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
namespace GMAS_Lib_test
{
    public class MonitorControl : System.Windows.Forms.UserControl,
                                  IParentPanel
    {        
        #region class members
        /// <summary>
        /// Host panel handed in by Init and returned by GetPanel; it stays null until Init runs.
        /// </summary>
        private System.Windows.Forms.Panel panel;
        /// <summary>
        /// Backing field of ConnectData; every button handler dereferences it, so the handlers rely
        /// on Init having set it.
        /// </summary>
        private ConnectivityData connectData;
        private System.Windows.Forms.Button btnPosAccept;
        private System.Windows.Forms.Button btnReadAxisError;
        private System.Windows.Forms.Button btnReadStatus;
        /// <summary>
        /// Filled in the constructor with every MMC_BOOLEAN_PARAMETER_LIST_ENUM value, so
        /// SelectedItem can be cast straight back to that enum.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbReadBoolParam;
        private System.Windows.Forms.Button btnReadBoolParam;
        private System.Windows.Forms.Button btnActTorque;
        private System.Windows.Forms.Button btnActVelocity;
        private System.Windows.Forms.Button btnReadOpMode;
        private System.Windows.Forms.Panel groupBox2;
        private System.Windows.Forms.Panel groupBox1;
        /// <summary>
        /// The status checkboxes only display the last decoded status; the constructor disables
        /// them and btnReadStatus_Click sets their Checked state.
        /// </summary>
        private System.Windows.Forms.CheckBox chbHome;
        private System.Windows.Forms.CheckBox chbSyncMotion;
        private System.Windows.Forms.CheckBox chbContMotion;
        private System.Windows.Forms.CheckBox chbDiscretMotion;
        private System.Windows.Forms.CheckBox chbStandStill;
        private System.Windows.Forms.CheckBox chbStop;
        private System.Windows.Forms.CheckBox chbDis;
        private System.Windows.Forms.CheckBox chbError;
        private System.Windows.Forms.CheckBox chbDecc;
        private System.Windows.Forms.CheckBox chbAcc;
        private System.Windows.Forms.CheckBox chbConstantVel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion class members

        /// <summary>
        /// InitializeComponent must run first, because the combo box and checkboxes used below are
        /// created there.
        /// </summary>
        public MonitorControl()
		{
            InitializeComponent();
            // Each enum value is added as a boxed item, so the combo shows its name and
            // btnReadBoolParam_Click can unbox it.
            System.Array arr = Enum.GetValues(typeof(MMC_BOOLEAN_PARAMETER_LIST_ENUM));
            foreach (object en in arr)
                cmbReadBoolParam.Items.Add(en);
            // Selecting index 0 means a parameter is chosen before the first read; this would
            // throw if the enum had no values.
            cmbReadBoolParam.SelectedIndex =0;
            // disable all checkboxes
            chbContMotion.Enabled = false;
            // Disabled so the user can't toggle them; they only reflect the device state set by
            // code.
            chbDis.Enabled = false;
            chbDiscretMotion.Enabled = false;
            chbError.Enabled = false;
            chbHome.Enabled = false;
            chbStandStill.Enabled = false;
            chbStop.Enabled = false;
            chbSyncMotion.Enabled = false;
            chbDecc.Enabled = false;
            chbAcc.Enabled = false;
            chbConstantVel.Enabled = false;
		}
        private void OnVisibleChange(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Makes the control visible and fills its parent's client area when it is loaded.
        /// </summary>
        private void OnLoad(object sender, System.EventArgs e)
        {
            Visible = true;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Reads the actual position 100 times, timing each call with Stopper, and reports the last
        /// position read with the mean of the 100 intervals; for example, intervals summing to 25
        /// print "Average time for GetActualPosition = 0.25 msec".
        /// </summary>
        private void btnPosAccept_Click(object sender, System.EventArgs e)
        {
            // get actual position
            double time = 0;
            // -1 is only an initial value; after a completed loop it holds the hundredth reading.
            double position = -1;
            Stopper sp = new Stopper();
            try
            {
                for (int i = 0; i < 100; i++) // calculate the average time
                {
                    sp.DebugStart();
                    position = ConnectData.SingleAxis.GetActualPosition();
                    sp.DebugStop();
                    time = time + sp.Interval;
                }
            }
            catch(System.Exception except)
            {
                // Any exception type is caught here, not only MMCException, and one failed call
                // aborts the whole loop with no output.
                MessageBox.Show(except.ToString(), "MMC Exception");
                return;
            }
            string outStr = "Position = " + position.ToString() + ". Average time for GetActualPosition = " + (time / 100).ToString() +  " msec";
            ConnectData.ToOutput(outStr);
        }

        /// <summary>
        /// Reads the operation mode once; only MMCException is caught, so any other exception
        /// escapes the handler.
        /// </summary>
        private void btnReadOpMode_Click(object sender, System.EventArgs e)
        {
            OPM402 opMode;
            try
            {
                opMode = ConnectData.SingleAxis.GetOpMode();
            }
            catch (MMCException except)
            {
                MessageBox.Show(except.ToString(), "MMC Exception");
                return;
            }
            string outStr = "Operation successfully accepted. Mode = " + opMode.ToString();
            ConnectData.ToOutput(outStr);
        }

        private void btnReadAxisError_Click(object sender, System.EventArgs e)
        {
            ushort errorValue = 0;
            // 0xFFFF is the starting value passed by ref; it is printed unchanged if GetAxisError
            // does not overwrite it.
            ushort emergCode = 0xFFFF;
            try
            {
                errorValue = ConnectData.SingleAxis.GetAxisError(ref emergCode);
            }
            catch (MMCException except)
            {
                MessageBox.Show(except.ToString(), "MMC Exception");
                return;
            }
            string outStr = "Axis Error successfully accepted. ErrorValue = " + errorValue.ToString() + ". EmergCode = " + emergCode.ToString();
            ConnectData.ToOutput(outStr);

        }

        /// <summary>
        /// Reads the 32-bit status word and rejects it unless the statusValid bit is set. It then
        /// clears every checkbox and re-checks those whose flags are present.
        /// </summary>
        private void btnReadStatus_Click(object sender, System.EventArgs e)
        {
            uint status;
            try
            {
                status = ConnectData.SingleAxis.ReadStatus();
            }
            catch (MMCException except)
            {
                MessageBox.Show(except.ToString(), "MMC Exception");
                return;
            }
            // Mask of the eight state flags. Each flag is cast to ushort before OR-ing, and
            // unchecked allows these constant narrowing casts.
            uint mask =   unchecked(
                                     (ushort) MC_STATE_SINGLE.MC_ERROR_STOP_SINGLE |
                                     (ushort) MC_STATE_SINGLE.MC_DISABLED |
                                     (ushort) MC_STATE_SINGLE.MC_STOPPING_SINGLE |
                                     (ushort) MC_STATE_SINGLE.MC_STANDEBY_SINGLE |
                                     (ushort) MC_STATE_SINGLE.MC_DISCRETE_MOTION |
                                     (ushort) MC_STATE_SINGLE.MC_CONTINUOUS_MOTION |
                                     (ushort) MC_STATE_SINGLE.MC_SYNCHRONIZED_MOTION |
                                     (ushort) MC_STATE_SINGLE.MC_HOMING_SINGLE
                                   );
            uint statusValid = 0x40000000;
            MC_STATE_SINGLE state = 0;
            // The state is taken as status & mask only when the statusValid bit is set; a status
            // with that bit clear is rejected even if state bits are set.
            if((status & statusValid) == statusValid) // legal state
            {
                state = (MC_STATE_SINGLE)(status & mask);
            }
            else
            {
                // On an invalid status the checkboxes keep their previous values,
                // ConnectData.Default() is called, and nothing is sent to the output.
                MessageBox.Show("Illegal state recognized .Possible Reason - GMAS is in Preoperational mode.", "Monitor Control");
                ConnectData.Default();
                return;
            }
            // All checkboxes are cleared first, so flags absent from this status don't stay
            // checked from the previous read.
            chbContMotion.Checked = false;
            chbDis.Checked = false;
            chbDiscretMotion.Checked = false;
            chbError.Checked = false;
            chbHome.Checked = false;
            chbStandStill.Checked = false;
            chbStop.Checked = false;
            chbSyncMotion.Checked = false;
            chbDecc.Checked = false;
            chbAcc.Checked = false;
            chbConstantVel.Checked = false;
            // status statebits
            if (((int)state & (int)MC_STATE_SINGLE.MC_ERROR_STOP_SINGLE) == (int)MC_STATE_SINGLE.MC_ERROR_STOP_SINGLE) chbError.Checked = true;
            // The state flags, like this one and the error flag above, are tested on the masked
            // state value; a flag counts only when all of its bits are set.
            if (((int)state & (int)MC_STATE_SINGLE.MC_DISABLED) == (int)MC_STATE_SINGLE.MC_DISABLED) chbDis.Checked = true;
            if (((int)state & (int)MC_STATE_SINGLE.MC_STOPPING_SINGLE) == (int)MC_STATE_SINGLE.MC_STOPPING_SINGLE) chbStop.Checked = true;
            if (((int)state & (int)MC_STATE_SINGLE.MC_STANDEBY_SINGLE) == (int)MC_STATE_SINGLE.MC_STANDEBY_SINGLE) chbStandStill.Checked = true;
            if (((int)state & (int)MC_STATE_SINGLE.MC_DISCRETE_MOTION) == (int)MC_STATE_SINGLE.MC_DISCRETE_MOTION) chbDiscretMotion.Checked = true;
            if (((int)state & (int)MC_STATE_SINGLE.MC_CONTINUOUS_MOTION) == (int)MC_STATE_SINGLE.MC_CONTINUOUS_MOTION) chbContMotion.Checked = true;
            if (((int)state & (int)MC_STATE_SINGLE.MC_SYNCHRONIZED_MOTION) == (int)MC_STATE_SINGLE.MC_SYNCHRONIZED_MOTION) chbSyncMotion.Checked = true;
            if (((int)state & (int)MC_STATE_SINGLE.MC_HOMING_SINGLE) == (int)MC_STATE_SINGLE.MC_HOMING_SINGLE) chbHome.Checked = true;
            // The acceleration, deceleration and constant-velocity flags are not in the mask, so
            // they are tested against the raw status word instead.
            if ((status & (uint)MC_STATE_SINGLE.MC_ACCELERATING_SINGLE) == (int)MC_STATE_SINGLE.MC_ACCELERATING_SINGLE) chbAcc.Checked = true;
            if ((status & (uint)MC_STATE_SINGLE.MC_DECCELERATING_SINGLE) == (int)MC_STATE_SINGLE.MC_DECCELERATING_SINGLE) chbDecc.Checked = true;
            if ((status & (uint)MC_STATE_SINGLE.MC_CONSTANT_VELOCITY) == (int)MC_STATE_SINGLE.MC_CONSTANT_VELOCITY) chbConstantVel.Checked = true;
            // Prints the raw status in hex next to the enum's ToString of the masked state.
            string outStr = "Status of Axis " + ConnectData.SingleAxis.AxisName + " successfully accepted. Status Value = 0x" + status.ToString("X") + " (" + state.ToString() + ")";
            ConnectData.ToOutput(outStr);

        }

        private void btnReadBoolParam_Click(object sender, System.EventArgs e)
        {
            // The cast is valid because every item came from the enum, and SelectedIndex was set
            // to 0 in the constructor so an item is selected.
            MMC_BOOLEAN_PARAMETER_LIST_ENUM param = (MMC_BOOLEAN_PARAMETER_LIST_ENUM)cmbReadBoolParam.SelectedItem;
            uint value;
            try
            {
                value = ConnectData.SingleAxis.GetBoolParameter(param, 0);
            }
            catch (MMCException except)
            {
                MessageBox.Show(except.ToString(), "MMC Exception");
                return;
            }
            string outStr = "Value of Parameter " + param.ToString() + " successfully accepted. Value = " + value.ToString();
            ConnectData.ToOutput(outStr);
        }

        /// <summary>
        /// Uses the same averaging scheme as btnPosAccept_Click over 100 GetActualTorque calls; the
        /// printed torque is the last reading.
        /// </summary>
        private void btnActTorque_Click(object sender, System.EventArgs e)
        {
            // get actual torque
            double time = 0;
            double torque = -1;
            Stopper sp = new Stopper();
            try
            {
                for (int i = 0; i < 100; i++) // calculate the average time
                {
                    sp.DebugStart();
                    torque = ConnectData.SingleAxis.GetActualTorque();
                    sp.DebugStop();
                    time = time + sp.Interval;
                }
            }
            catch (System.Exception except)
            {
                MessageBox.Show(except.ToString(), "MMC Exception");
                return;
            }
            string outStr = "Torque = " + torque.ToString() + ". Average time for GetActualTorque = " + (time / 100).ToString() + " msec";
            ConnectData.ToOutput(outStr);
        }

        /// <summary>
        /// Uses the same averaging scheme over 100 GetActualVelocity calls; the printed velocity is
        /// the last reading, and any exception aborts the loop.
        /// </summary>
        private void btnActVelocity_Click(object sender, System.EventArgs e)
        {
            // get actual velocity
            double time = 0;
            double velocity = -1;
            Stopper sp = new Stopper();
            try
            {
                for (int i = 0; i < 100; i++) // calculate the average time
                {
                    sp.DebugStart();
                    velocity = ConnectData.SingleAxis.GetActualVelocity();
                    sp.DebugStop();
                    time = time + sp.Interval;
                }
            }
            catch (System.Exception except)
            {
                MessageBox.Show(except.ToString(), "MMC Exception");
                return;
            }
            string outStr = "Velocity = " + velocity.ToString() + ". Average time for GetActualVelocity = " + (time / 100).ToString() + " msec";
            ConnectData.ToOutput(outStr);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on explicit disposal, not when called from a
            // finalizer.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnPosAccept = new System.Windows.Forms.Button();
            this.btnReadAxisError = new System.Windows.Forms.Button();
            this.btnReadStatus = new System.Windows.Forms.Button();
            this.cmbReadBoolParam = new System.Windows.Forms.ComboBox();
            this.btnReadBoolParam = new System.Windows.Forms.Button();
            this.btnActTorque = new System.Windows.Forms.Button();
            this.btnActVelocity = new System.Windows.Forms.Button();
            this.btnReadOpMode = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.chbConstantVel = new System.Windows.Forms.CheckBox();
            this.chbDecc = new System.Windows.Forms.CheckBox();
            this.chbAcc = new System.Windows.Forms.CheckBox();
            this.chbHome = new System.Windows.Forms.CheckBox();
            this.chbSyncMotion = new System.Windows.Forms.CheckBox();
            this.chbContMotion = new System.Windows.Forms.CheckBox();
            this.chbDiscretMotion = new System.Windows.Forms.CheckBox();
            this.chbStandStill = new System.Windows.Forms.CheckBox();
            this.chbStop = new System.Windows.Forms.CheckBox();
            this.chbDis = new System.Windows.Forms.CheckBox();
            this.chbError = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPosAccept
            // 
            this.btnPosAccept.BackColor = System.Drawing.Color.White;
            this.btnPosAccept.Location = new System.Drawing.Point(11, 19);
            this.btnPosAccept.Name = "btnPosAccept";
            this.btnPosAccept.Size = new System.Drawing.Size(123, 23);
            this.btnPosAccept.TabIndex = 11;
            this.btnPosAccept.Text = "Get Actual Position";
            this.btnPosAccept.UseVisualStyleBackColor = false;
            this.btnPosAccept.Click += new System.EventHandler(this.btnPosAccept_Click);
            // 
            // btnReadAxisError
            // 
            this.btnReadAxisError.BackColor = System.Drawing.Color.White;
            this.btnReadAxisError.Location = new System.Drawing.Point(11, 48);
            this.btnReadAxisError.Name = "btnReadAxisError";
            this.btnReadAxisError.Size = new System.Drawing.Size(123, 23);
            this.btnReadAxisError.TabIndex = 17;
            this.btnReadAxisError.Text = "Read Axis Error";
            this.btnReadAxisError.UseVisualStyleBackColor = false;
            this.btnReadAxisError.Click += new System.EventHandler(this.btnReadAxisError_Click);
            // 
            // btnReadStatus
            // 
            this.btnReadStatus.BackColor = System.Drawing.Color.White;
            this.btnReadStatus.Location = new System.Drawing.Point(157, 49);
            this.btnReadStatus.Name = "btnReadStatus";
            this.btnReadStatus.Size = new System.Drawing.Size(123, 23);
            this.btnReadStatus.TabIndex = 18;
            this.btnReadStatus.Text = "Read Status";
            this.btnReadStatus.UseVisualStyleBackColor = false;
            this.btnReadStatus.Click += new System.EventHandler(this.btnReadStatus_Click);
            // 
            // cmbReadBoolParam
            // 
            this.cmbReadBoolParam.FormattingEnabled = true;
            this.cmbReadBoolParam.Location = new System.Drawing.Point(157, 78);
            this.cmbReadBoolParam.Name = "cmbReadBoolParam";
            this.cmbReadBoolParam.Size = new System.Drawing.Size(271, 21);
            this.cmbReadBoolParam.TabIndex = 20;
            // 
            // btnReadBoolParam
            // 
            this.btnReadBoolParam.BackColor = System.Drawing.Color.White;
            this.btnReadBoolParam.Location = new System.Drawing.Point(11, 77);
            this.btnReadBoolParam.Name = "btnReadBoolParam";
            this.btnReadBoolParam.Size = new System.Drawing.Size(123, 23);
            this.btnReadBoolParam.TabIndex = 19;
            this.btnReadBoolParam.Text = "Read Boolean";
            this.btnReadBoolParam.UseVisualStyleBackColor = false;
            this.btnReadBoolParam.Click += new System.EventHandler(this.btnReadBoolParam_Click);
            // 
            // btnActTorque
            // 
            this.btnActTorque.BackColor = System.Drawing.Color.White;
            this.btnActTorque.Location = new System.Drawing.Point(157, 19);
            this.btnActTorque.Name = "btnActTorque";
            this.btnActTorque.Size = new System.Drawing.Size(123, 23);
            this.btnActTorque.TabIndex = 24;
            this.btnActTorque.Text = "Get Actual Torque";
            this.btnActTorque.UseVisualStyleBackColor = false;
            this.btnActTorque.Click += new System.EventHandler(this.btnActTorque_Click);
            // 
            // btnActVelocity
            // 
            this.btnActVelocity.BackColor = System.Drawing.Color.White;
            this.btnActVelocity.Location = new System.Drawing.Point(305, 19);
            this.btnActVelocity.Name = "btnActVelocity";
            this.btnActVelocity.Size = new System.Drawing.Size(123, 23);
            this.btnActVelocity.TabIndex = 25;
            this.btnActVelocity.Text = "Get Actual Velocity";
            this.btnActVelocity.UseVisualStyleBackColor = false;
            this.btnActVelocity.Click += new System.EventHandler(this.btnActVelocity_Click);
            // 
            // btnReadOpMode
            // 
            this.btnReadOpMode.BackColor = System.Drawing.Color.White;
            this.btnReadOpMode.Location = new System.Drawing.Point(305, 48);
            this.btnReadOpMode.Name = "btnReadOpMode";
            this.btnReadOpMode.Size = new System.Drawing.Size(122, 23);
            this.btnReadOpMode.TabIndex = 26;
            this.btnReadOpMode.Text = "Read Operation Mode";
            this.btnReadOpMode.UseVisualStyleBackColor = false;
            this.btnReadOpMode.Click += new System.EventHandler(this.btnReadOpMode_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(4, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(429, 113);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.Text = "Single Axis Monitor";
            // 
            // groupBox1
            // 
            this.groupBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chbConstantVel);
            this.groupBox1.Controls.Add(this.chbDecc);
            this.groupBox1.Controls.Add(this.chbAcc);
            this.groupBox1.Controls.Add(this.chbHome);
            this.groupBox1.Controls.Add(this.chbSyncMotion);
            this.groupBox1.Controls.Add(this.chbContMotion);
            this.groupBox1.Controls.Add(this.chbDiscretMotion);
            this.groupBox1.Controls.Add(this.chbStandStill);
            this.groupBox1.Controls.Add(this.chbStop);
            this.groupBox1.Controls.Add(this.chbDis);
            this.groupBox1.Controls.Add(this.chbError);
            this.groupBox1.Location = new System.Drawing.Point(438, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(201, 115);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.Text = "Statuses";
            // 
            // chbConstantVel
            // 
            this.chbConstantVel.AutoSize = true;
            this.chbConstantVel.Location = new System.Drawing.Point(85, 94);
            this.chbConstantVel.Name = "chbConstantVel";
            this.chbConstantVel.Size = new System.Drawing.Size(96, 17);
            this.chbConstantVel.TabIndex = 10;
            this.chbConstantVel.Text = "Const. Velocity";
            this.chbConstantVel.UseVisualStyleBackColor = true;
            // 
            // chbDecc
            // 
            this.chbDecc.AutoSize = true;
            this.chbDecc.Location = new System.Drawing.Point(84, 77);
            this.chbDecc.Name = "chbDecc";
            this.chbDecc.Size = new System.Drawing.Size(78, 17);
            this.chbDecc.TabIndex = 9;
            this.chbDecc.Text = "Decelerate";
            this.chbDecc.UseVisualStyleBackColor = true;
            // 
            // chbAcc
            // 
            this.chbAcc.AutoSize = true;
            this.chbAcc.Location = new System.Drawing.Point(6, 88);
            this.chbAcc.Name = "chbAcc";
            this.chbAcc.Size = new System.Drawing.Size(77, 17);
            this.chbAcc.TabIndex = 8;
            this.chbAcc.Text = "Accelerate";
            this.chbAcc.UseVisualStyleBackColor = true;
            // 
            // chbHome
            // 
            this.chbHome.AutoSize = true;
            this.chbHome.Location = new System.Drawing.Point(83, 60);
            this.chbHome.Name = "chbHome";
            this.chbHome.Size = new System.Drawing.Size(62, 17);
            this.chbHome.TabIndex = 7;
            this.chbHome.Text = "Homing";
            this.chbHome.UseVisualStyleBackColor = true;
            // 
            // chbSyncMotion
            // 
            this.chbSyncMotion.AutoSize = true;
            this.chbSyncMotion.Location = new System.Drawing.Point(83, 43);
            this.chbSyncMotion.Name = "chbSyncMotion";
            this.chbSyncMotion.Size = new System.Drawing.Size(88, 17);
            this.chbSyncMotion.TabIndex = 6;
            this.chbSyncMotion.Text = "Sync. Motion";
            this.chbSyncMotion.UseVisualStyleBackColor = true;
            // 
            // chbContMotion
            // 
            this.chbContMotion.AutoSize = true;
            this.chbContMotion.Location = new System.Drawing.Point(83, 26);
            this.chbContMotion.Name = "chbContMotion";
            this.chbContMotion.Size = new System.Drawing.Size(114, 17);
            this.chbContMotion.TabIndex = 5;
            this.chbContMotion.Text = "Continuous Motion";
            this.chbContMotion.UseVisualStyleBackColor = true;
            // 
            // chbDiscretMotion
            // 
            this.chbDiscretMotion.AutoSize = true;
            this.chbDiscretMotion.Location = new System.Drawing.Point(83, 9);
            this.chbDiscretMotion.Name = "chbDiscretMotion";
            this.chbDiscretMotion.Size = new System.Drawing.Size(100, 17);
            this.chbDiscretMotion.TabIndex = 4;
            this.chbDiscretMotion.Text = "Discrete Motion";
            this.chbDiscretMotion.UseVisualStyleBackColor = true;
            // 
            // chbStandStill
            // 
            this.chbStandStill.AutoSize = true;
            this.chbStandStill.Location = new System.Drawing.Point(5, 71);
            this.chbStandStill.Name = "chbStandStill";
            this.chbStandStill.Size = new System.Drawing.Size(73, 17);
            this.chbStandStill.TabIndex = 3;
            this.chbStandStill.Text = "Stand Still";
            this.chbStandStill.UseVisualStyleBackColor = true;
            // 
            // chbStop
            // 
            this.chbStop.AutoSize = true;
            this.chbStop.Location = new System.Drawing.Point(5, 54);
            this.chbStop.Name = "chbStop";
            this.chbStop.Size = new System.Drawing.Size(68, 17);
            this.chbStop.TabIndex = 2;
            this.chbStop.Text = "Stopping";
            this.chbStop.UseVisualStyleBackColor = true;
            // 
            // chbDis
            // 
            this.chbDis.AutoSize = true;
            this.chbDis.Location = new System.Drawing.Point(5, 37);
            this.chbDis.Name = "chbDis";
            this.chbDis.Size = new System.Drawing.Size(67, 17);
            this.chbDis.TabIndex = 1;
            this.chbDis.Text = "Disabled";
            this.chbDis.UseVisualStyleBackColor = true;
            // 
            // chbError
            // 
            this.chbError.AutoSize = true;
            this.chbError.Location = new System.Drawing.Point(5, 20);
            this.chbError.Name = "chbError";
            this.chbError.Size = new System.Drawing.Size(48, 17);
            this.chbError.TabIndex = 0;
            this.chbError.Text = "Error";
            this.chbError.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Single Axis Monitor";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Statuses";
            // 
            // MonitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnReadOpMode);
            this.Controls.Add(this.btnActVelocity);
            this.Controls.Add(this.btnActTorque);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbReadBoolParam);
            this.Controls.Add(this.btnReadBoolParam);
            this.Controls.Add(this.btnReadStatus);
            this.Controls.Add(this.btnReadAxisError);
            this.Controls.Add(this.btnPosAccept);
            this.Controls.Add(this.groupBox2);
            this.Name = "MonitorControl";
            this.Size = new System.Drawing.Size(644, 120);
            this.Load += new System.EventHandler(this.OnLoad);
            this.VisibleChanged += new System.EventHandler(this.OnVisibleChange);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
        #region IParentPanel Members
        /// <summary>
        /// The connectivity object shared with the host. Setting it directly neither subscribes to
        /// OnDataChange nor updates the buttons; Init does both.
        /// </summary>
        public ConnectivityData ConnectData
        {
            get
            {
                return this.connectData;
            }
            set
            {
                this.connectData = value;
            }
        }

        public System.Windows.Forms.Panel GetPanel()
        {
            return this.panel;
        }

        /// <summary>
        /// Stores the data and host panel, sets button enablement from the current data, and
        /// subscribes to OnDataChange. The data must be non-null because it is dereferenced at
        /// once, and each call adds another subscription.
        /// </summary>
        public void Init(ConnectivityData data, System.Windows.Forms.Panel pnl)
        {
            ConnectData = data;
            panel = pnl;
            if (!ConnectData.IsValid || ConnectData.SingleAxis == null) // incorrect connectivity data >> off all buttons
                EnableButtons(false);
            else
                EnableButtons(true);
            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
        }
        #endregion
        #region event handlers
        /// <summary>
        /// Raised by ConnectivityData when its data changes; it applies the same validity rule as
        /// Init, so the buttons turn off when the data becomes invalid or the axis is gone.
        /// </summary>
        private void ConnectData_OnDataChange()
        {
            if (!ConnectData.IsValid || ConnectData.SingleAxis == null) // incorrect connectivity data >> off all buttons
                EnableButtons(false);
            else
                EnableButtons(true);
        }
        #endregion
        #region helper functions
        /// <summary>
        /// Toggles the seven command buttons together; the combo box and the checkboxes are not
        /// affected.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            btnPosAccept.Enabled = enable;
            btnReadAxisError.Enabled = enable;
            btnReadBoolParam.Enabled = enable;
            btnReadStatus.Enabled = enable;
            btnActVelocity.Enabled = enable;
            btnActTorque.Enabled = enable;
            btnReadOpMode.Enabled = enable;
        }
        #endregion helper functions
    }
}
