/*
 * A WinForms control that shows and edits the motion settings of the single axis held in a shared
 * ConnectivityData object, and sends one-off commands to that axis. Init must run first. It stores
 * the data object and host panel, subscribes to change notifications and fills both combo boxes
 * from enum values. Each notification either disables every input or copies the axis's current
 * values into the fields. Each command handler calls the axis and shows any MMCException in a
 * message box, which ends the handler. Otherwise it writes a success line through
 * ConnectData.ToOutput.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public partial class SingleAxisManagmentControl : UserControl, IParentPanel
    {
        /// <summary>
        /// Host panel passed to Init and returned by GetPanel; it stays null until Init runs.
        /// </summary>
        System.Windows.Forms.Panel panel;
        ConnectivityData connectData = null;

        public SingleAxisManagmentControl()
        {
            InitializeComponent();
        }

        #region IParentPanel Members

        public System.Windows.Forms.Panel GetPanel()
        {
            return panel;
        }

        public ConnectivityData ConnectData
        {
            get { return connectData; }
            set { connectData = value; }
        }
        #endregion

        public void Init(ConnectivityData data, System.Windows.Forms.Panel pnl)
        {
            ConnectData = data;
            panel = pnl;

            // The combo boxes are filled after subscribing but before the explicit refresh below,
            // so the enum values that refresh assigns have matching items to select.
            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
            foreach (object o in Enum.GetValues(typeof(MC_DIRECTION_ENUM)))
            {
                cmbDir.Items.Add(o);
            }
            foreach (object o in Enum.GetValues(typeof(MC_BUFFERED_MODE_ENUM)))
            {
                cmbBuffMode.Items.Add(o);
            }
            // This call brings the controls in line with the state at Init time without waiting
            // for a change notification.
            ConnectData_OnDataChange();
        }

        private void ConnectData_OnDataChange()
        {
            // The null test also protects the SingleAxis reads below and the AxisName read that
            // EnableButtons(true) performs.
            if (!ConnectData.IsValid || (ConnectData.SingleAxis == null))
                EnableButtons(false);
            else
            {
                EnableButtons(true);
                tbAcc.Text = ConnectData.SingleAxis.Acceleration.ToString();
                tbDec.Text = ConnectData.SingleAxis.Deceleration.ToString();
                tbJerk.Text = ConnectData.SingleAxis.Jerk.ToString();
                tbVelocity.Text = ConnectData.SingleAxis.Velocity.ToString();
                // The buffered-mode box shows the axis's HomeBufferedMode, which btnSet_Click
                // writes back.
                cmbBuffMode.SelectedItem = ConnectData.SingleAxis.HomeBufferedMode;
                cmbDir.SelectedItem = ConnectData.SingleAxis.Direction;
            }
        }

        private void EnableButtons(bool enable)
        {
            if (enable)
            {
                // AxisName is read here, so true may only be passed when SingleAxis is non-null,
                // as ConnectData_OnDataChange ensures.
                label1.Text = "For Axis " + ConnectData.SingleAxis.AxisName;
            }
            else
            {
                label1.Text = String.Empty;
            }
            btnMotionEventON.Enabled = enable;
            btnMotionEventOFF.Enabled = enable;
            tbAcc.Enabled = enable;
            tbDec.Enabled = enable;
            tbJerk.Enabled = enable;
            tbVelocity.Enabled = enable;
            cmbDir.Enabled = enable;
            btnSet.Enabled = enable;
            cmbBuffMode.Enabled = enable;

            btnGenPDORead.Enabled = enable;
            btnUploadSDO.Enabled = enable;
            btnGenPDOWrite.Enabled = enable;
            btnSDODown.Enabled = enable;
            btnSetDefParam.Enabled = enable;
        }

        /// <summary>
        /// Each time the control loads, it makes itself visible and fills its parent.
        /// </summary>
        void OnLoad(object sender, EventArgs e)
        {
            this.Visible = true;
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// On MMCException the handler shows the exception text and returns before the success line
        /// is written. The other command handlers below follow the same pattern.
        /// </summary>
        private void btnMotionEventON_Click(object sender, EventArgs e)	
        {			
            try
            {
                ConnectData.SingleAxis.EnableEndMotionEvent();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");				
                return;
            }
            String strResp = "EnableEndMotionEvent command successfully completed.";
            ConnectData.ToOutput(strResp);
        }
		
        private void btnMotionEventOFF_Click(object sender, EventArgs e)	
        {			
            try
            {
                ConnectData.SingleAxis.DisableEndMotionEvent();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");				
                return;
            }

            String strResp = "DisableEndMotionEvent command successfully completed.";
            ConnectData.ToOutput(strResp);
        }

        /// <summary>
        /// The four numeric fields are parsed one by one, and a failed parse only skips its own
        /// field. For example, Acceleration "abc" with Deceleration "5" shows the acceleration
        /// error, leaves Acceleration unchanged and still sets Deceleration to 5. Direction and
        /// buffered mode are written afterwards in every case.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            double value;
            if (!Double.TryParse(tbAcc.Text, out value))
                MessageBox.Show("Acceleration Value Error", "Argument Error");
            else ConnectData.SingleAxis.Acceleration = value;
            if (!Double.TryParse(tbDec.Text, out value))
                MessageBox.Show("Deceleration Value Error", "Argument Error");
            else ConnectData.SingleAxis.Deceleration = value;
            if (!Double.TryParse(tbJerk.Text, out value))
                MessageBox.Show("Jerk Value Error", "Argument Error");
            else ConnectData.SingleAxis.Jerk = value;
            if (!Double.TryParse(tbVelocity.Text, out value))
                MessageBox.Show("Velocity Value Error", "Argument Error");
            else ConnectData.SingleAxis.Velocity = value;
            ConnectData.SingleAxis.Direction = (MC_DIRECTION_ENUM)cmbDir.SelectedItem;
            ConnectData.SingleAxis.HomeBufferedMode = (MC_BUFFERED_MODE_ENUM)cmbBuffMode.SelectedItem;
        }

        /// <summary>
        /// The read uses the fixed argument 0, and the returned 64-bit value is appended to the
        /// success line.
        /// </summary>
        private void btnGenPDORead_Click(object sender, EventArgs e)
        {
            UInt64 outParam = 0;
            try
            {
                outParam = ConnectData.SingleAxis.PDOGeneralRead(0);  
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            String strResp = "PDOGeneralRead command successfully completed. Accepted value = " + outParam;
            ConnectData.ToOutput(strResp);
        }

        private void btnGenPDOWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // The literal 10 is cast to UInt64 and sent with the fixed second argument 0.
                ConnectData.SingleAxis.PDOGeneralWrite((UInt64)10, 0);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            String strResp = "PDOGeneralWrite command successfully completed.";
            ConnectData.ToOutput(strResp);
        }

        private void btnSDODown_Click(object sender, EventArgs e)
        {
            try
            {
                // All four arguments are fixed literals; the fields in this control have no effect
                // on this call.
                ConnectData.SingleAxis.DownloadSDO(0x2280, 0, 0x0, 1000);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            String strResp = "SendSdoDownloadCmd command successfully completed. Accepted value = ";
            ConnectData.ToOutput(strResp);
        }

        private void btnUploadSDO_Click(object sender, EventArgs e)
        {
            Int32 outParam;
            try
            {
                // outParam is only reached after a successful call, because the catch block
                // returns, so the reported value always comes from the upload.
                ConnectData.SingleAxis.UploadSDO(0x2F05, 0, out outParam, 5000);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            String strResp = "SendSdoUploadCmd command successfully completed. Accepted value = " + outParam;
            ConnectData.ToOutput(strResp);
        }

        private void btnSetDefParam_Click(object sender, EventArgs e)
        {
            // When no axis is present, the handler returns without calling the axis or writing any
            // output.
            if (ConnectData.SingleAxis == null)
                return;
            try
            {
                ConnectData.SingleAxis.SetDefaultParameters();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            String strResp = "SetDefaultManufacturerParameters command successfully completed.";
            ConnectData.ToOutput(strResp);
        }
    }
}
