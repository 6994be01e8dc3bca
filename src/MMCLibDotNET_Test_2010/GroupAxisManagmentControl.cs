/*
 * A WinForms control that shows and edits the motion settings of the group axis held by a shared
 * ConnectivityData object. Init must run first: it stores the data and the host panel, subscribes
 * to the data-change event, fills the three combo boxes with enum values, and then calls the
 * change handler once so the fields match the current state. On every change, the handler enables
 * and fills the fields only when the connection is valid and a group axis exists; otherwise it
 * disables them. The Set button parses each field and writes it back to the group axis.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public partial class GroupAxisManagmentControl : UserControl, IParentPanel
    {
        /// <summary>
        /// Host panel passed to Init and returned by GetPanel; it stays null until Init runs.
        /// </summary>
        private Panel panel;
        private ConnectivityData connectData;
        public GroupAxisManagmentControl()
        {

            InitializeComponent();
        }


        public  ConnectivityData ConnectData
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

        
        public Panel GetPanel()
        {
            return panel;
        }

        /// <summary>
        /// Meant to run once per control: a second call would subscribe the handler again and add a
        /// second copy of every enum value to each combo box.
        /// </summary>
        public void Init(ConnectivityData data, Panel pnl)
        {
            ConnectData = data;
            panel = pnl;

            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);

            // The items are boxed enum values rather than strings, so the handler can select them
            // by assigning the group axis's enum property and btnSet_Click can cast SelectedItem
            // straight back to the enum.
            Array vals = Enum.GetValues(typeof(MC_COORD_SYSTEM_ENUM));
            foreach (Object val in vals)
            {
                cmbCoordSystem.Items.Add(val);
            }
            vals = Enum.GetValues(typeof(MC_BUFFERED_MODE_ENUM));
            foreach (Object val in vals)
            {
                cmbBuffMode.Items.Add(val);
            }
            vals = Enum.GetValues(typeof(NC_TRANSITION_MODE_ENUM));
            foreach (Object val in vals)
            {
                cmbTransMode.Items.Add(val);
            }
            // Calling the handler directly makes the initial enabled state and the field values
            // match the data before any change event fires.
            ConnectData_OnDataChange();
        }

        void ConnectData_OnDataChange()
        {
            // Keeping the controls disabled here also disables btnSet, so btnSet_Click, which
            // reads GroupAxis without a null check, can't be reached while no group axis exists.
            if (!ConnectData.IsValid || ConnectData.GroupAxis == null)
                EnableButtons(false);
            else
            {
                EnableButtons(true);

                tbAcc.Text = ConnectData.GroupAxis.Acceleration.ToString();
                tbDec.Text = ConnectData.GroupAxis.Deceleration.ToString();
                tbJerk.Text = ConnectData.GroupAxis.Jerk.ToString();
                tbVelocity.Text = ConnectData.GroupAxis.Velocity.ToString();
                tbSuperimposed.Text = ConnectData.GroupAxis.Superimposed.ToString();

                cmbCoordSystem.SelectedItem = ConnectData.GroupAxis.CoordSystem;
                cmbBuffMode.SelectedItem = ConnectData.GroupAxis.GroupBufferedMode;
                cmbTransMode.SelectedItem = ConnectData.GroupAxis.TransitionMode;

                // Only elements 0 and 1 of these arrays are shown and edited; any other elements
                // stay untouched.
                tbAuxPoint0.Text = ConnectData.GroupAxis.AuxPoint[0].ToString();
                tbAuxPoint1.Text = ConnectData.GroupAxis.AuxPoint[1].ToString();
                tbEndPoint0.Text = ConnectData.GroupAxis.EndPoint[0].ToString();
                tbEndPoint1.Text = ConnectData.GroupAxis.EndPoint[1].ToString();
                tbTransParam0.Text = ConnectData.GroupAxis.TransitionParameter[0].ToString();
                tbTransParam1.Text = ConnectData.GroupAxis.TransitionParameter[1].ToString();
            }
        }
        private void EnableButtons(bool enable)
        {
            tbAcc.Enabled = enable;
            tbDec.Enabled = enable;
            tbJerk.Enabled = enable;
            tbVelocity.Enabled = enable;
            tbSuperimposed.Enabled = enable;
            cmbCoordSystem.Enabled = enable;
            cmbBuffMode.Enabled = enable;
            cmbTransMode.Enabled = enable;
            tbAuxPoint0.Enabled = enable;
            tbAuxPoint1.Enabled = enable;
            tbEndPoint0.Enabled = enable;
            tbEndPoint1.Enabled = enable;
            tbTransParam0.Enabled = enable;
            tbTransParam1.Enabled = enable;
            btnSet.Enabled = enable;
        }

        /// <summary>
        /// Each field is handled separately: a parse failure shows its own message and skips only
        /// that field, so the valid fields are still written. For example, Acceleration "abc" with
        /// Deceleration "2.5" gives one error box, sets Deceleration to 2.5 and leaves Acceleration
        /// unchanged.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            double value;
            byte superimposed;
            // Double.TryParse without a format provider uses the current culture, so the decimal
            // separator the user types must match the system locale, the same one ToString used
            // when the field was filled.
            if (!Double.TryParse(tbAcc.Text, out value))
                MessageBox.Show("Acceleration Value Error", "Argument Error");
            else ConnectData.GroupAxis.Acceleration = value;
            if (!Double.TryParse(tbDec.Text, out value))
                MessageBox.Show("Deceleration Value Error", "Argument Error");
            else ConnectData.GroupAxis.Deceleration = value;
            if (!Double.TryParse(tbJerk.Text, out value))
                MessageBox.Show("Jerk Value Error", "Argument Error");
            else ConnectData.GroupAxis.Jerk = value;
            if (!Double.TryParse(tbVelocity.Text, out value))
                MessageBox.Show("Velocity Value Error", "Argument Error");
            else ConnectData.GroupAxis.Velocity = value;
            // Byte.TryParse accepts only whole numbers from 0 to 255, so input such as "256", "-1"
            // or "1.5" fails and shows the error instead.
            if (!Byte.TryParse(tbSuperimposed.Text, out superimposed))
                MessageBox.Show("Superimposed Value Error", "Argument Error");
            else ConnectData.GroupAxis.Superimposed = superimposed;

            // These selections are cast back from the boxed enum items added in Init and are
            // written between the scalar fields and the array fields.
            ConnectData.GroupAxis.CoordSystem = (MC_COORD_SYSTEM_ENUM)cmbCoordSystem.SelectedItem;
            ConnectData.GroupAxis.GroupBufferedMode = (MC_BUFFERED_MODE_ENUM)cmbBuffMode.SelectedItem;
            ConnectData.GroupAxis.TransitionMode = (NC_TRANSITION_MODE_ENUM)cmbTransMode.SelectedItem;

            if (!Double.TryParse(tbAuxPoint0.Text, out value))
                MessageBox.Show("AuxPoint[0] Value Error", "Argument Error");
            else ConnectData.GroupAxis.AuxPoint[0] = value;
            if (!Double.TryParse(tbAuxPoint1.Text, out value))
                MessageBox.Show("AuxPoint[1] Value Error", "Argument Error");
            else ConnectData.GroupAxis.AuxPoint[1] = value;
            if (!Double.TryParse(tbEndPoint0.Text, out value))
                MessageBox.Show("EndPoint[0] Value Error", "Argument Error");
            else ConnectData.GroupAxis.EndPoint[0] = value;
            if (!Double.TryParse(tbEndPoint1.Text, out value))
                MessageBox.Show("EndPoint[1] Value Error", "Argument Error");
            else ConnectData.GroupAxis.EndPoint[1] = value;
            if (!Double.TryParse(tbTransParam0.Text, out value))
                MessageBox.Show("TransParam[0] Value Error", "Argument Error");
            else ConnectData.GroupAxis.TransitionParameter[0] = value;
            if (!Double.TryParse(tbTransParam1.Text, out value))
                MessageBox.Show("TransParam[1] Value Error", "Argument Error");
            else ConnectData.GroupAxis.TransitionParameter[1] = value;
        }
    }
}
