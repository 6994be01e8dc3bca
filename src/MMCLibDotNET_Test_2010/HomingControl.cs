/*
 * A WinForms control that sends power, stop, homing and operation-mode commands to the single axis
 * held by a shared ConnectivityData. Init stores that object and the host panel, subscribes to its
 * change event and keeps the command buttons enabled only while the connection is valid and an
 * axis exists. On load the mode combos are filled from the library enums. Each time the control
 * becomes visible, the axis's stored homing values are copied into hParam and shown in the fields;
 * when it is hidden, the axis is powered off. Stop and Home first pass MotionPreview, and Home
 * then rebuilds hParam from the fields before sending it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
namespace GMAS_Lib_test
{
    /// <summary>
    /// Meets IParentPanel through GetPanel, which hands back the panel given to Init.
    /// </summary>
    public class HomingControl : UserControl , IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        /// <summary>
        /// One parameter object reused for every Home call: filled from the axis when the control
        /// is shown, then overwritten from the fields on each Home click.
        /// </summary>
        private HomeParams hParam;
        private Button btnStop;
        private Button btnPowerOff;
        private Button btnPowerOn;
        private Button btnHome;
        private Label lblPosition;
        private TextBox tbHPos;
        private Label lblBuffMode;
        private ComboBox cmbBuffMode;
        private ComboBox cmbDir;
        private Label lblDir;
        private ComboBox cmbHomeMode;
        private Label lblHMode;
        private ComboBox cmbSwitchMode;
        private Label lblSwMode;
        private TextBox tbAcc;
        private Label lblAcc;
        private TextBox tbDistanceLimit;
        private Label lblDistance;
        private TextBox tbTorqLimit;
        private Label lblTorq;
        private TextBox tbVelocity;
        private Label lblVelocity;
        private TextBox tbTimeLimit;
        private Label lblTimeLimit;
        private Panel groupBox1;
        private Panel groupBox3;
        private Panel groupBox2;
        private Button btnSetMode;
        private Label label1;
        private Label label3;
        private Label label2;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose only reaches the
        /// base call.
        /// </summary>
        private IContainer components = null;

        public HomingControl()
        {
            InitializeComponent();
            // If this raises VisibleChanged, ConnectData is still null, so OnVisibleChange's null
            // check skips the power-off.
            Visible = false;
            hParam = new HomeParams();
        }

        public ConnectivityData ConnectData
        {
            get { return connectData; }
            set { connectData = value; }
        }

        public HomeParams HomingParam
        {
            get { return hParam; }
        }

        /// <summary>
        /// Returns null until Init has run.
        /// </summary>
        public Panel GetPanel()
        {
            return panel;
        }

        /// <summary>
        /// Must run before any button is used, since the click handlers dereference ConnectData and
        /// SingleAxis without null checks.
        /// </summary>
        public void Init(ConnectivityData data, Panel pnl)
        {
            ConnectData = data;
            panel = pnl;
            // Add event handler to ConnectData_OnDataChange Event
            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
            // Called once directly so the buttons match the current connection state without
            // waiting for the first change event.
            ConnectData_OnDataChange();
        }

        private void ConnectData_OnDataChange()
        {
            // This is the only guard on the buttons: they stay disabled while the connection is
            // invalid or no axis is selected.
            if ((!ConnectData.IsValid) || (ConnectData.SingleAxis == null)) EnableButtons(false);
            else EnableButtons(true);
        }

        private void EnableButtons(bool enable)
        {
            btnPowerOn.Enabled = enable;
            btnPowerOff.Enabled = enable;
            btnStop.Enabled = enable;
            btnHome.Enabled = enable;
            btnSetMode.Enabled = enable;
        }

        /// <summary>
        /// Load fires once, so the combos are filled only once and do not gain duplicate items.
        /// </summary>
        private void OnLoad(Object sender, EventArgs e)
        {
            // Update whenever form is shown
            Visible = true;
            Dock = DockStyle.Fill;

            // fill buffer mode combo 
            Array buffmodelist = Enum.GetValues(typeof(MC_BUFFERED_MODE_ENUM));
            // Enum.GetValues returns the members sorted by their underlying value, and that is the
            // order shown in the combo.
            foreach (var val in buffmodelist)
            {
                cmbBuffMode.Items.Add(val);
            }
            // Needs at least three buffered-mode members, otherwise setting the index throws
            // ArgumentOutOfRangeException.
            cmbBuffMode.SelectedIndex = 2;
            // fill direction combo
            Array dirlst = Enum.GetValues(typeof(MC_HOME_DIRECTION_ENUM));
            foreach (var val in dirlst)
            {
                cmbDir.Items.Add(val);
            }
            cmbDir.SelectedIndex = 0;

            // fill switch mode combo
            Array swlst = Enum.GetValues(typeof(MC_SWITCH_MODE_ENUM));
            foreach (var val in swlst)
            {
                cmbSwitchMode.Items.Add(val);
            }
            cmbSwitchMode.SelectedIndex = 0;

            // fill homing combo
            Array hmlst = Enum.GetValues(typeof(MMC_HOME_MODE_ENUM));
            foreach (var val in hmlst)
            {
                cmbHomeMode.Items.Add(val);
            }
            cmbHomeMode.SelectedIndex = 0;
            
            // Refreshes again now that the combos hold items; setting SelectedItem to a value that
            // is not in Items leaves the selection unchanged.
            OnVisibleChange(sender, e);
        }

        /// <summary>
        /// Returns false whenever the caller must not send a command: a status read or reset
        /// failed, or the second read lacks the valid bit.
        /// </summary>
        private bool MotionPreview() 
        {
            // Starting at 0 means that if the first read lacks the valid bit, no error-stop bits
            // are seen and the reset is skipped.
            MC_STATE_SINGLE state = 0; // dummy
            // Keeps bits 3 to 10; bit 30 marks the status as valid. For example, a status of
            // 0x40000010 has bit 30 set and masks to 0x10.
            uint statusMask = 0x7F8; // 11111111000b
            uint statusValid = (uint) 0x1 <<30;
            
            // get node statuse
            uint stats = 0;
            
            try
            {
                // On a read failure the buttons are disabled and ConnectData.Default is called
                // before returning false, and the same happens for the other two calls below.
                stats = ConnectData.SingleAxis.ReadStatus();
            }
            catch (MMCException exp)
            {
                MessageBox.Show(exp.ToString(), "MMC Exception");
                EnableButtons(false);
                MessageBox.Show("Please disconnect and reboot device", "Internal Communication Error");
                ConnectData.Default();
                return false;
            }

            //Decode
            if ((stats & statusValid) == statusValid)
            {
                state = (MC_STATE_SINGLE)(stats & statusMask);
            }

            //Act
            if ((state & MC_STATE_SINGLE.MC_ERROR_STOP_SINGLE) == MC_STATE_SINGLE.MC_ERROR_STOP_SINGLE)
            {
                // Runs only when every bit of the error-stop value is set in the masked state.
                try
                {
                    ConnectData.SingleAxis.Reset();
                }
                catch (MMCException exp)
                {
                    MessageBox.Show(exp.ToString(), "MMC Exception");
                    EnableButtons(false);
                    MessageBox.Show("Please disconnect and reboot device", "Internal Communication Error");
                    ConnectData.Default();

                    return false;
                }
            }

            try
            {
                // Read again after a possible reset, so the result reflects the axis's current
                // status.
                stats = ConnectData.SingleAxis.ReadStatus();
            }
            catch (MMCException exp)
            {
                MessageBox.Show(exp.ToString(), "MMC Exception");
                EnableButtons(false);
                MessageBox.Show("Please disconnect and reboot device", "Internal Communication Error");
                ConnectData.Default();

                return false;
            }

            //Decode
            if ((stats & statusValid) == statusValid)
            {
                // The return value depends only on whether bit 30 is set in this second read.
                state = (MC_STATE_SINGLE)(stats & statusMask);
            }
            else
            {
                MessageBox.Show("Illegal state recognized .Possible Reason - GMAS is in Preoperational mode.", "Homing Control");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Also called from OnLoad with the Load arguments, which take the same path because
        /// Visible was just set true.
        /// </summary>
        private void OnVisibleChange(Object sender, EventArgs e)
        {
            if (!Visible) // Close event
            {
                if ((ConnectData != null) && (ConnectData.IsValid) && (ConnectData.SingleAxis != null))
                {
                    try
                    {
                        // turn off before close form
                        ConnectData.SingleAxis.PowerOff(MC_BUFFERED_MODE_ENUM.mcAborting);
                    }
                    catch (MMCException exp)
                    {
                        MessageBox.Show(exp.ToString(), "MMC Exception");
                    }
                }
            }
            else // Visible event
            {
                // set from loacal data 
                if ((ConnectData != null) && (ConnectData.IsValid) && (ConnectData.SingleAxis != null))
                {
                    // The double values are cast to float, so the fields show the float-rounded
                    // values rather than the axis's exact doubles.
                    hParam.dbPosition       = ConnectData.SingleAxis.HomePosition;
                    hParam.eBufferMode      = ConnectData.SingleAxis.HomeBufferedMode;
                    hParam.eDirection       = ConnectData.SingleAxis.HomeDirection;
                    hParam.eHomingMode      = ConnectData.SingleAxis.HomingMode;
                    hParam.eSwitchMode      = ConnectData.SingleAxis.HomeSwitchMode;
                    hParam.fAcceleration    = (float)ConnectData.SingleAxis.HomeAcceleration;
                    hParam.fDistanceLimit   = (float)ConnectData.SingleAxis.HomeDistanceLimit;
                    hParam.fTorqueLimit     = (float)ConnectData.SingleAxis.HomeTorqueLimit;
                    hParam.fVelocity        = (float)ConnectData.SingleAxis.HomeVelocity;
                    // ucExecute is copied but no field displays it, so Home sends whatever value
                    // the axis held at the last refresh.
                    hParam.ucExecute        = ConnectData.SingleAxis.HomeExecute;
                    hParam.uiTimeLimit      = ConnectData.SingleAxis.HomeTimeLimit;

                    // fill from loacal data 
                    tbHPos.Text     = HomingParam.dbPosition.ToString();
                    tbAcc.Text      = HomingParam.fAcceleration.ToString();
                    tbDistanceLimit.Text = HomingParam.fDistanceLimit.ToString();
                    tbTimeLimit.Text     = HomingParam.uiTimeLimit.ToString();
                    tbTorqLimit.Text     = HomingParam.fTorqueLimit.ToString();
                    tbVelocity.Text      = HomingParam.fVelocity.ToString();
                    cmbBuffMode.SelectedItem = HomingParam.eBufferMode;
                    cmbDir.SelectedItem      = HomingParam.eDirection;
                    cmbHomeMode.SelectedItem = HomingParam.eHomingMode;
                    cmbSwitchMode.SelectedItem = HomingParam.eSwitchMode;
                }
            }
        }
        /// <summary>
        ///  PowerOn Command button press event
        /// </summary>
        private void btnPowerOn_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike Stop and Home, power commands skip MotionPreview, so an error-stop is not
                // reset first.
                ConnectData.SingleAxis.PowerOn(MC_BUFFERED_MODE_ENUM.mcAborting);
            }
            catch (MMCException exp)
            {
                MessageBox.Show(exp.ToString(), "MMC Exception");
                return;
            }

            String str = "PowerOn command successfully completed.";

            // Reached only when PowerOn threw no MMCException.
            ConnectData.ToOutput(str);
        }

        /// <summary>
        ///  PowerOff Command button press event 
        /// </summary>
        private void btnPowerOff_Click(object sender, EventArgs e)
        {
            try
            {
                ConnectData.SingleAxis.PowerOff(MC_BUFFERED_MODE_ENUM.mcAborting);
            }
            catch (MMCException exp)
            {
                MessageBox.Show(exp.ToString(), "MMC Exception");
                return;
            }

            String str = "PowerOff command successfully completed.";

            ConnectData.ToOutput(str);
        }

        /// <summary>
        ///  Stop Command button press event
        /// </summary>
        /// 
        private void btnStop_Click(object sender, EventArgs e)
        {
            // MotionPreview may reset an error-stop before the stop is sent, and a failed preview
            // sends nothing.
            if (!MotionPreview()) return;

            try
            {
                // Stop command
                ConnectData.SingleAxis.Stop(MC_BUFFERED_MODE_ENUM.mcAborting);
            }
            catch (MMCException exp)
            {
                MessageBox.Show(exp.ToString(), "MMC Exception");
                return;
            }

            String str = "Stop command successfully Accepted.";

            ConnectData.ToOutput(str);
        }

        /// <summary>
        ///  Homing Command button press event
        /// </summary>
        /// 
        private void btnHome_Click(object sender, EventArgs e)
        {
            // An empty box falls back to the axis's current value. Text that fails to parse aborts
            // the whole command, but fields already assigned to hParam keep their new values.
            if (!MotionPreview()) return ;

            // set data with default if textbox not registered
            if ((tbHPos.Text == null) || (tbHPos.Text == String.Empty))
                hParam.dbPosition = ConnectData.SingleAxis.HomePosition;
            else
            {
                // TryParse uses the current culture, so the decimal separator must match the
                // system settings.
                if (!double.TryParse(tbHPos.Text, out hParam.dbPosition))
                {
                    MessageBox.Show("Position Value Error", "Argument Error");
                    return;
                }
            }

            // Each combo needs a selection, which OnLoad supplies; a null SelectedItem cannot be
            // unboxed to an enum.
            hParam.eBufferMode = (MC_BUFFERED_MODE_ENUM)cmbBuffMode.SelectedItem;
            hParam.eDirection  = (MC_HOME_DIRECTION_ENUM)cmbDir.SelectedItem;
            hParam.eHomingMode = (MMC_HOME_MODE_ENUM)cmbHomeMode.SelectedItem;
            hParam.eSwitchMode = (MC_SWITCH_MODE_ENUM)cmbSwitchMode.SelectedItem;

            if ((tbAcc.Text == null) || (tbAcc.Text == String.Empty))
                hParam.fAcceleration = (float)ConnectData.SingleAxis.HomeAcceleration;
            else
            {
               if (!float.TryParse(tbAcc.Text,out hParam.fAcceleration ))
                {
                    MessageBox.Show("Acceleration Value Error", "Argument Error");
                    return;
                }
            }

            if ((tbDistanceLimit.Text == null) || (tbDistanceLimit.Text == String.Empty))
                hParam.fDistanceLimit = (float)ConnectData.SingleAxis.HomeDistanceLimit;
            else
            {
                if (!float.TryParse(tbDistanceLimit.Text, out hParam.fDistanceLimit))
                {
                    MessageBox.Show("Distance Value Error", "Argument Error");
                    return;
                }
            }

            if ((tbTimeLimit.Text == null) || (tbTimeLimit.Text == String.Empty))
                hParam.uiTimeLimit = ConnectData.SingleAxis.HomeTimeLimit;
            else
            {
                // uint parsing rejects negative or fractional text, so "-5" or "2.5" stops the
                // command with this message.
                if (!uint.TryParse(tbTimeLimit.Text, out hParam.uiTimeLimit))
                {
                    MessageBox.Show("Time Limit Value Error", "Argument Error");
                    return;
                }
            }

            if ((tbTorqLimit.Text == null) || (tbTorqLimit.Text == String.Empty))
                hParam.fTorqueLimit = (float)ConnectData.SingleAxis.HomeTorqueLimit;
            else
            {
                if (!float.TryParse(tbTorqLimit.Text, out hParam.fTorqueLimit))
                {
                    MessageBox.Show("Torque Limit Value Error", "Argument Error");
                    return;
                }
            }

            if ((tbVelocity.Text == null) || (tbVelocity.Text == String.Empty))
                hParam.fVelocity = (float)ConnectData.SingleAxis.HomeVelocity;
            else
            {
                if (!float.TryParse(tbVelocity.Text, out hParam.fVelocity))
                {
                    MessageBox.Show("Velocity Limit Value Error", "Argument Error");
                    return;
                }
            }

            // output parameters
            short stat = 0;
            // Home returns its status and node values through these ref arguments.
            uint node = 0;

            try
            {
                // Homing command
                ConnectData.SingleAxis.Home(hParam,ref stat,ref node);
            }
            catch (MMCException exp)
            {
                MessageBox.Show(exp.ToString(), "MMC Exception");
                return;
            }

            String str = "Homing command successfully Accepted.";

            ConnectData.ToOutput(str);
        }

        /// <summary>
        /// Reads the operation mode first and sets Homing only when it differs, so the output tells
        /// whether a change was made.
        /// </summary>
        private void btnSetMode_Click(object sender, EventArgs e)
        {
            OPM402 opmode;
            try
            {
                opmode = ConnectData.SingleAxis.GetOpMode();
            }
            catch (MMCException exp)
            {
                MessageBox.Show(exp.ToString(), "MMC Exception");
                return;
            }
            // Checking the homing operational mode
            if (opmode != OPM402.Homing)
            {
                try
                {
                    ConnectData.SingleAxis.SetOpMode(OPM402.Homing);
                }
                catch (MMCException exp)
                {
                    // This failure uses the caption "Homing Control", unlike the "MMC Exception"
                    // caption used when reading the mode.
                    MessageBox.Show(exp.ToString(), "Homing Control");
                    return;
                }
                String str1 = "Operated Mode successfully changed to " + OPM402.Homing.ToString();
                ConnectData.ToOutput(str1);
            }
            // Else, operational state is already the wanted mode.
            else
            {
                String str2 = "Operated Mode already equal to " + OPM402.Homing.ToString();
                ConnectData.ToOutput(str2);
            }
        }

        /// <summary>
        /// Releases the designer container when there is one, then lets the base control dispose
        /// its child controls.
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
        /// Designer layout code that wires the button Click handlers and the Load and
        /// VisibleChanged events. A Panel does not draw its Text, so label1 to label3 provide the
        /// visible section captions.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPowerOff = new System.Windows.Forms.Button();
            this.btnPowerOn = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.lblPosition = new System.Windows.Forms.Label();
            this.tbHPos = new System.Windows.Forms.TextBox();
            this.lblBuffMode = new System.Windows.Forms.Label();
            this.cmbBuffMode = new System.Windows.Forms.ComboBox();
            this.cmbDir = new System.Windows.Forms.ComboBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.cmbHomeMode = new System.Windows.Forms.ComboBox();
            this.lblHMode = new System.Windows.Forms.Label();
            this.cmbSwitchMode = new System.Windows.Forms.ComboBox();
            this.lblSwMode = new System.Windows.Forms.Label();
            this.tbAcc = new System.Windows.Forms.TextBox();
            this.lblAcc = new System.Windows.Forms.Label();
            this.tbDistanceLimit = new System.Windows.Forms.TextBox();
            this.lblDistance = new System.Windows.Forms.Label();
            this.tbTorqLimit = new System.Windows.Forms.TextBox();
            this.lblTorq = new System.Windows.Forms.Label();
            this.tbVelocity = new System.Windows.Forms.TextBox();
            this.lblVelocity = new System.Windows.Forms.Label();
            this.tbTimeLimit = new System.Windows.Forms.TextBox();
            this.lblTimeLimit = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.btnSetMode = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.White;
            this.btnStop.Location = new System.Drawing.Point(557, 45);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(73, 23);
            this.btnStop.TabIndex = 33;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPowerOff
            // 
            this.btnPowerOff.BackColor = System.Drawing.Color.White;
            this.btnPowerOff.Location = new System.Drawing.Point(12, 85);
            this.btnPowerOff.Name = "btnPowerOff";
            this.btnPowerOff.Size = new System.Drawing.Size(65, 23);
            this.btnPowerOff.TabIndex = 32;
            this.btnPowerOff.Text = "OFF";
            this.btnPowerOff.UseVisualStyleBackColor = false;
            this.btnPowerOff.Click += new System.EventHandler(this.btnPowerOff_Click);
            // 
            // btnPowerOn
            // 
            this.btnPowerOn.BackColor = System.Drawing.Color.White;
            this.btnPowerOn.Location = new System.Drawing.Point(12, 60);
            this.btnPowerOn.Name = "btnPowerOn";
            this.btnPowerOn.Size = new System.Drawing.Size(65, 23);
            this.btnPowerOn.TabIndex = 31;
            this.btnPowerOn.Text = "ON";
            this.btnPowerOn.UseVisualStyleBackColor = false;
            this.btnPowerOn.Click += new System.EventHandler(this.btnPowerOn_Click);
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.White;
            this.btnHome.Location = new System.Drawing.Point(557, 73);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(72, 23);
            this.btnHome.TabIndex = 34;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = false;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(260, 57);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(44, 13);
            this.lblPosition.TabIndex = 35;
            this.lblPosition.Text = "Position";
            // 
            // tbHPos
            // 
            this.tbHPos.Location = new System.Drawing.Point(325, 51);
            this.tbHPos.Name = "tbHPos";
            this.tbHPos.Size = new System.Drawing.Size(110, 20);
            this.tbHPos.TabIndex = 36;
            // 
            // lblBuffMode
            // 
            this.lblBuffMode.AutoSize = true;
            this.lblBuffMode.Location = new System.Drawing.Point(7, 17);
            this.lblBuffMode.Name = "lblBuffMode";
            this.lblBuffMode.Size = new System.Drawing.Size(35, 13);
            this.lblBuffMode.TabIndex = 37;
            this.lblBuffMode.Text = "Buffer";
            // 
            // cmbBuffMode
            // 
            this.cmbBuffMode.FormattingEnabled = true;
            this.cmbBuffMode.Location = new System.Drawing.Point(51, 10);
            this.cmbBuffMode.Name = "cmbBuffMode";
            this.cmbBuffMode.Size = new System.Drawing.Size(110, 21);
            this.cmbBuffMode.TabIndex = 38;
            // 
            // cmbDir
            // 
            this.cmbDir.FormattingEnabled = true;
            this.cmbDir.Location = new System.Drawing.Point(325, 73);
            this.cmbDir.Name = "cmbDir";
            this.cmbDir.Size = new System.Drawing.Size(110, 21);
            this.cmbDir.TabIndex = 40;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(258, 81);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(49, 13);
            this.lblDir.TabIndex = 39;
            this.lblDir.Text = "Direction";
            // 
            // cmbHomeMode
            // 
            this.cmbHomeMode.FormattingEnabled = true;
            this.cmbHomeMode.Location = new System.Drawing.Point(51, 54);
            this.cmbHomeMode.Name = "cmbHomeMode";
            this.cmbHomeMode.Size = new System.Drawing.Size(110, 21);
            this.cmbHomeMode.TabIndex = 42;
            // 
            // lblHMode
            // 
            this.lblHMode.AutoSize = true;
            this.lblHMode.Location = new System.Drawing.Point(10, 59);
            this.lblHMode.Name = "lblHMode";
            this.lblHMode.Size = new System.Drawing.Size(35, 13);
            this.lblHMode.TabIndex = 41;
            this.lblHMode.Text = "Home";
            // 
            // cmbSwitchMode
            // 
            this.cmbSwitchMode.FormattingEnabled = true;
            this.cmbSwitchMode.Location = new System.Drawing.Point(51, 32);
            this.cmbSwitchMode.Name = "cmbSwitchMode";
            this.cmbSwitchMode.Size = new System.Drawing.Size(110, 21);
            this.cmbSwitchMode.TabIndex = 44;
            // 
            // lblSwMode
            // 
            this.lblSwMode.AutoSize = true;
            this.lblSwMode.Location = new System.Drawing.Point(9, 35);
            this.lblSwMode.Name = "lblSwMode";
            this.lblSwMode.Size = new System.Drawing.Size(39, 13);
            this.lblSwMode.TabIndex = 43;
            this.lblSwMode.Text = "Switch";
            // 
            // tbAcc
            // 
            this.tbAcc.Location = new System.Drawing.Point(320, 24);
            this.tbAcc.Name = "tbAcc";
            this.tbAcc.Size = new System.Drawing.Size(110, 20);
            this.tbAcc.TabIndex = 46;
            // 
            // lblAcc
            // 
            this.lblAcc.AutoSize = true;
            this.lblAcc.Location = new System.Drawing.Point(258, 30);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(66, 13);
            this.lblAcc.TabIndex = 45;
            this.lblAcc.Text = "Acceleration";
            // 
            // tbDistanceLimit
            // 
            this.tbDistanceLimit.Location = new System.Drawing.Point(479, 46);
            this.tbDistanceLimit.Name = "tbDistanceLimit";
            this.tbDistanceLimit.Size = new System.Drawing.Size(66, 20);
            this.tbDistanceLimit.TabIndex = 48;
            // 
            // lblDistance
            // 
            this.lblDistance.AutoSize = true;
            this.lblDistance.Location = new System.Drawing.Point(433, 48);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(49, 13);
            this.lblDistance.TabIndex = 47;
            this.lblDistance.Text = "Distance";
            // 
            // tbTorqLimit
            // 
            this.tbTorqLimit.Location = new System.Drawing.Point(481, 69);
            this.tbTorqLimit.Name = "tbTorqLimit";
            this.tbTorqLimit.Size = new System.Drawing.Size(66, 20);
            this.tbTorqLimit.TabIndex = 50;
            // 
            // lblTorq
            // 
            this.lblTorq.AutoSize = true;
            this.lblTorq.Location = new System.Drawing.Point(438, 74);
            this.lblTorq.Name = "lblTorq";
            this.lblTorq.Size = new System.Drawing.Size(41, 13);
            this.lblTorq.TabIndex = 49;
            this.lblTorq.Text = "Torque";
            // 
            // tbVelocity
            // 
            this.tbVelocity.Location = new System.Drawing.Point(479, 23);
            this.tbVelocity.Name = "tbVelocity";
            this.tbVelocity.Size = new System.Drawing.Size(66, 20);
            this.tbVelocity.TabIndex = 52;
            // 
            // lblVelocity
            // 
            this.lblVelocity.AutoSize = true;
            this.lblVelocity.Location = new System.Drawing.Point(432, 27);
            this.lblVelocity.Name = "lblVelocity";
            this.lblVelocity.Size = new System.Drawing.Size(44, 13);
            this.lblVelocity.TabIndex = 51;
            this.lblVelocity.Text = "Velocity";
            // 
            // tbTimeLimit
            // 
            this.tbTimeLimit.Location = new System.Drawing.Point(590, 22);
            this.tbTimeLimit.Name = "tbTimeLimit";
            this.tbTimeLimit.Size = new System.Drawing.Size(38, 20);
            this.tbTimeLimit.TabIndex = 54;
            // 
            // lblTimeLimit
            // 
            this.lblTimeLimit.AutoSize = true;
            this.lblTimeLimit.Location = new System.Drawing.Point(554, 27);
            this.lblTimeLimit.Name = "lblTimeLimit";
            this.lblTimeLimit.Size = new System.Drawing.Size(30, 13);
            this.lblTimeLimit.TabIndex = 53;
            this.lblTimeLimit.Text = "Time";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbTimeLimit);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.lblTimeLimit);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.tbTorqLimit);
            this.groupBox1.Controls.Add(this.btnHome);
            this.groupBox1.Controls.Add(this.lblTorq);
            this.groupBox1.Controls.Add(this.tbVelocity);
            this.groupBox1.Controls.Add(this.lblVelocity);
            this.groupBox1.Controls.Add(this.tbDistanceLimit);
            this.groupBox1.Controls.Add(this.lblDistance);
            this.groupBox1.Controls.Add(this.btnStop);
            this.groupBox1.Controls.Add(this.tbAcc);
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 107);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Single Axis Homing";
            // 
            // groupBox3
            // 
            this.groupBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cmbBuffMode);
            this.groupBox3.Controls.Add(this.lblBuffMode);
            this.groupBox3.Controls.Add(this.cmbSwitchMode);
            this.groupBox3.Controls.Add(this.lblSwMode);
            this.groupBox3.Controls.Add(this.cmbHomeMode);
            this.groupBox3.Controls.Add(this.lblHMode);
            this.groupBox3.Location = new System.Drawing.Point(82, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(167, 78);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.Text = "Modes";
            // 
            // groupBox2
            // 
            this.groupBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnSetMode);
            this.groupBox2.Location = new System.Drawing.Point(0, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(76, 94);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.Text = "Power";
            // 
            // btnSetMode
            // 
            this.btnSetMode.BackColor = System.Drawing.Color.White;
            this.btnSetMode.Location = new System.Drawing.Point(7, 19);
            this.btnSetMode.Name = "btnSetMode";
            this.btnSetMode.Size = new System.Drawing.Size(65, 23);
            this.btnSetMode.TabIndex = 46;
            this.btnSetMode.Text = "SetMode";
            this.btnSetMode.UseVisualStyleBackColor = false;
            this.btnSetMode.Click += new System.EventHandler(this.btnSetMode_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, -2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 55;
            this.label1.Text = "Single Axis Homing";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Power";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, -1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Modes";
            // 
            // HomingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblAcc);
            this.Controls.Add(this.cmbDir);
            this.Controls.Add(this.lblDir);
            this.Controls.Add(this.tbHPos);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.btnPowerOff);
            this.Controls.Add(this.btnPowerOn);
            this.Controls.Add(this.groupBox1);
            this.Name = "HomingControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.Load += new System.EventHandler(this.OnLoad);
            this.VisibleChanged += new System.EventHandler(this.OnVisibleChange);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
