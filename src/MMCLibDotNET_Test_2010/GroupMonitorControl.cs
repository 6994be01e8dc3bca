/*
 * Exposes the group-axis commands of the MMC library as a panel of buttons and shows read-only
 * check boxes for the group state. Init hands in the shared ConnectivityData and host panel, then
 * subscribes to its change event. Buttons are enabled only while that data is valid and holds a
 * group axis. Each click handler calls one operation on ConnectData.GroupAxis and writes the
 * result through ConnectData.ToOutput. An MMCException goes to a message box, and the handler
 * returns early. The handlers dereference ConnectData, so they rely on Init having been called
 * first.
 */
using System;
using System.Windows.Forms;

// Axis Control
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public partial class GroupMonitorControl : UserControl, IParentPanel
    {
        // Panel to be painted
        private Panel panel;

        // Current Connectivity details
        private ConnectivityData connectData;

        #region Properties

        /// <summary>
        /// A plain accessor: assigning here neither subscribes to OnDataChange nor refreshes the
        /// buttons, which only Init does.
        /// </summary>
        public ConnectivityData ConnectData
        {
            get { return connectData; }
            set { connectData = value; }
        }

        #endregion
        /// <summary>
        /// C'tor
        /// </summary>
        public GroupMonitorControl()
        {

            // Must run before the combo box is filled, because cmbParameter is created inside
            // InitializeComponent.
            InitializeComponent();

            // Add MMC parameters
            Array parameters = Enum.GetValues(typeof(MMC_PARAMETER_LIST_ENUM));
            // Items are the boxed enum values themselves, which is what lets the parameter
            // handlers cast SelectedItem straight back to MMC_PARAMETER_LIST_ENUM.
            foreach (object o in parameters)
                cmbParameter.Items.Add(o);
            // Preselecting the first entry keeps SelectedItem non-null, so the read and write
            // handlers always have a parameter to cast.
            cmbParameter.SelectedIndex = 0;
        }

        #region IParentPanel Members

        /// <summary>
        /// Get the view panel
        /// </summary>
        public Panel GetPanel()
        {
            // Returns the panel stored by Init; before Init this is null.
            return panel;
        }

        /// <summary>
        /// Initialization
        /// </summary>
        public void Init(ConnectivityData data, Panel pnl)
        {
            // Stored before the enable check below, because that check and the subscription both
            // read ConnectData.
            ConnectData = data;
            panel = pnl;

            // Enable buttons (if there is group)
            if (!ConnectData.IsValid || ConnectData.GroupAxis == null)
                EnableButtons(false);
            else
                EnableButtons(true);

            // Subscribe to data change event
            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
        }

        /// <summary>
        /// EventHandler : data value changed
        /// </summary>
        private void ConnectData_OnDataChange()
        {
            // Enable buttons (if there is group)
            if (!ConnectData.IsValid || ConnectData.GroupAxis == null)
                EnableButtons(false);
            else
                EnableButtons(true);

        }

        #endregion

        #region Methods

        /// <summary>
        /// Enable/Disable the buttons
        /// </summary>
        private void EnableButtons(bool enable)
        {
            // Buttons
            btnGetMembersInfo.Enabled = enable;
            // All twelve command controls share one flag; tbParamValue and the state check boxes
            // are left alone, the check boxes staying display-only as set in the designer.
            btnParamRead.Enabled = enable;
            btnParamWrite.Enabled = enable;
            cmbParameter.Enabled = enable;
            btnReadStatus.Enabled = enable;
            btnReadPosition.Enabled = enable;
            btnReadVelocity.Enabled = enable;
            btnReadError.Enabled = enable;
            btnEnableEndMotionEvent.Enabled = enable;
            btnDisableEndMotionEvent.Enabled = enable;
            btnEnable.Enabled = enable;
            btnDisable.Enabled = enable;
        }
        #endregion

        #region Events
        /// <summary>
        /// Read the Group Status
        /// </summary>
        private void btnReadStatus_Click(object sender, EventArgs e)
        {
            // Filled through ref by GroupReadStatus; a nonzero value marks failure even when no
            // exception is thrown.
            ushort errorValue = 0;
            uint status = 0;
            try
            {
                status = ConnectData.GroupAxis.GroupReadStatus(ref errorValue);
            }
            catch (MMCException ex)
            {
                // Returning here leaves the state check boxes showing the previous reading.
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // Check Error
            if (errorValue != 0)
            {
                // On a reported error the check boxes are also left untouched.
                ConnectData.ToOutput("Group Read Status failed. Error = " + errorValue.ToString());
            }
            else
            {

                // Clear statuses
                chbStandby.Checked = false;
                // All boxes are cleared first so a flag missing from the new status does not stay
                // checked from an earlier read.
                chbDisabled.Checked = false;
                chbHoming.Checked = false;
                chbError.Checked = false;
                chbMoving.Checked = false;
                chbStop.Checked = false;

                // print current status
                string currentStatus = string.Empty;

                // Cast the status
                MC_STATE_GROUP myStatus = (MC_STATE_GROUP)status;

                // Each test needs every bit of the flag set, and several flags can hold at once;
                // for example, with the standby and moving bits set, the output reads
                // "MC_GROUP_STANDBY_VALID & MC_GROUP_MOVING_VALID & ".
                if ((myStatus & MC_STATE_GROUP.MC_GROUP_STANDBY_VALID) == MC_STATE_GROUP.MC_GROUP_STANDBY_VALID)
                {
                    chbStandby.Checked = true;
                    currentStatus += MC_STATE_GROUP.MC_GROUP_STANDBY_VALID.ToString() + " & ";
                }

                if ((myStatus & MC_STATE_GROUP.MC_GROUP_DISABLED_VALID) == MC_STATE_GROUP.MC_GROUP_DISABLED_VALID)
                {
                    chbDisabled.Checked = true;
                    currentStatus += MC_STATE_GROUP.MC_GROUP_DISABLED_VALID.ToString() + " & ";
                }
                if ((myStatus & MC_STATE_GROUP.MC_GROUP_HOMING_VALID) == MC_STATE_GROUP.MC_GROUP_HOMING_VALID)
                {
                    chbHoming.Checked = true;
                    currentStatus += MC_STATE_GROUP.MC_GROUP_HOMING_VALID.ToString() + " & ";
                }
                if ((myStatus & MC_STATE_GROUP.MC_GROUP_ERROR_STOP_VALID) == MC_STATE_GROUP.MC_GROUP_ERROR_STOP_VALID)
                {
                    chbError.Checked = true;
                    currentStatus += MC_STATE_GROUP.MC_GROUP_ERROR_STOP_VALID.ToString() + " & ";
                }
                if ((myStatus & MC_STATE_GROUP.MC_GROUP_MOVING_VALID) == MC_STATE_GROUP.MC_GROUP_MOVING_VALID)
                {
                    chbMoving.Checked = true;
                    currentStatus += MC_STATE_GROUP.MC_GROUP_MOVING_VALID.ToString() + " & ";
                }
                if ((myStatus & MC_STATE_GROUP.MC_GROUP_STOPPING_VALID) == MC_STATE_GROUP.MC_GROUP_STOPPING_VALID)
                {
                    chbStop.Checked = true;
                    // Only this last flag is appended without the " & " separator.
                    currentStatus += MC_STATE_GROUP.MC_GROUP_STOPPING_VALID.ToString();
                }
                // If no tested flag matched, the status text after the colon is empty.
                ConnectData.ToOutput("Group Read Status Proceed. Status:" + currentStatus);
            }
        }
        /// <summary>
        /// Read Group Actual Position
        /// </summary>
        private void btnReadPosition_Click(object sender, EventArgs e)
        {
            // A fixed 16-slot buffer is passed by ref, and the loop below always prints all 16
            // slots of the array held after the call.
            double[] position = new double[16];
            try
            {
                // The position is read in the UCS coordinate system, the same system the velocity
                // read uses.
                ConnectData.GroupAxis.GroupReadActualPosition(MC_COORD_SYSTEM_ENUM.MC_COORD_CS_UCS, ref position);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            string pos = "Actual Position for Group " + ConnectData.GroupAxis.AxisName + " :";
            for (int i = 0; i < 16; i++)
            {
                // Each value is wrapped in brackets, giving output such as "Actual Position for
                // Group X : [10] [20.5] [0] …".
                pos += " [" + position[i].ToString() + "]";
            }
            ConnectData.ToOutput(pos);
        }
        /// <summary>
        /// Read Group Error
        /// </summary>
        private void btnReadError_Click(object sender, EventArgs e)
        {
            // Left unassigned; the return in the catch block is what makes it definitely assigned
            // before the output line.
            ushort error;
            try
            {
                error = ConnectData.GroupAxis.GroupReadError();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("Group Error accepted. Value is " + error.ToString());
        }
        /// <summary>
        /// Read Group Velocity Path
        /// </summary>
        private void btnReadVelocity_Click(object sender, EventArgs e)
        {
            double velocity = 0;
            try
            {
                // A single path velocity is returned for the whole group, in UCS coordinates.
                velocity = ConnectData.GroupAxis.GroupReadActualVelocity(MC_COORD_SYSTEM_ENUM.MC_COORD_CS_UCS);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("Velocity for group " + ConnectData.GroupAxis.AxisName + " accepted. Velocity Path = " + velocity.ToString());
        }

        /// <summary>
        /// Enable Group Command
        /// </summary>
        private void btnEnable_Click(object sender, EventArgs e)
        {
            try
            {
                // The success line is written only when no exception was thrown.
                ConnectData.GroupAxis.GroupEnable();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("GroupEnable command accepted  for group " + ConnectData.GroupAxis.AxisName);
        }

        /// <summary>
        /// Disable Group Command
        /// </summary>
        private void btnDisable_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the enable handler: output only on success.
                ConnectData.GroupAxis.GroupDisable();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("GroupDisable command accepted  for group " + ConnectData.GroupAxis.AxisName);
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void btnEnableEndMotionEvent_Click(object sender, EventArgs e)
        {
            try
            {
                // The group comes first; if it throws, the single axis is not attempted.
                ConnectData.GroupAxis.EnableEndMotionEvent();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // A single axis is optional, and without one only the group event is switched.
            if (ConnectData.SingleAxis == null)
                 return;

            try
            {
                ConnectData.SingleAxis.EnableEndMotionEvent();
            }
            catch (MMCException ex)
            {
                // A failure here does not undo the group call that already succeeded.
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
        }

        private void btnDisableEndMotionEvent_Click(object sender, EventArgs e)
        {
            try
            {
                // Same order as enabling: group first, then the optional single axis.
                ConnectData.GroupAxis.DisableEndMotionEvent();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            if (ConnectData.SingleAxis == null)
                 return;

            try
            {
                ConnectData.SingleAxis.DisableEndMotionEvent();
            }
            catch (MMCException ex)
            {
                // As with enabling, the group stays switched even if this call fails.
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
        }

        private void btnParamWrite_Click(object sender, EventArgs e)
        {
            // Get Selected parameter
            MMC_PARAMETER_LIST_ENUM param = (MMC_PARAMETER_LIST_ENUM)cmbParameter.SelectedItem;
            double value;
            // double.TryParse without a format provider follows the current culture's number
            // format.
            if (!double.TryParse(tbParamValue.Text, out value))
            {
                MessageBox.Show("Invalid Value");
                return;
            }

            try
            {
                // The write uses the same trailing 0 argument as the read in btnParamRead_Click.
                ConnectData.GroupAxis.SetParameter(value, param, 0);
            }
            catch (MMCException ex)
            {
                // A successful write produces no output line; use Read to confirm the value.
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
        }

        private void btnParamRead_Click(object sender, EventArgs e)
        {
            double value = 0;
            // Get Selected parameter
            MMC_PARAMETER_LIST_ENUM param = (MMC_PARAMETER_LIST_ENUM)cmbParameter.SelectedItem;
            try
            {
                // Reads whichever parameter is selected in the combo box, independent of the text
                // box.
                value = ConnectData.GroupAxis.GetParameter(param, 0);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("Parameter " + param.ToString() + " of group " + ConnectData.GroupAxis.AxisName + " = " + value.ToString());
        }

        private void btnGetMembersInfo_Click(object sender, EventArgs e)
        {
            GroupMembersInfo info = null;
            try
            {
                info = ConnectData.GroupAxis.GetGroupMembersInfo();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // Member names are joined with ", ", so axes A1 and A2 yield "A1, A2"; an empty list
            // leaves nothing after the colon.
            ConnectData.ToOutput("Members of group " + ConnectData.GroupAxis.AxisName + ": " + string.Join(", ", info.AxisNames));
        }

        #endregion // Events
    }
}
