/*
 * Opens and closes an RPC connection to the G-MAS and binds a single axis and a group axis to it.
 * Every result goes into the shared ConnectivityData object: connecting stores the handle, the two
 * Set buttons store axis objects, and disconnecting clears all three. OnDataChange recomputes
 * which buttons are enabled from that shared state, and a nonzero Handle is the only test of being
 * connected. Init must run before any button is used, because every handler reads ConnectData.
 */
using System;
using System.Net;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using MMCLibDotNET_Test_2010.Properties;

namespace GMAS_Lib_test
{
    public class ConnectivityControl : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        /// <summary>
        /// Created once in the constructor and kept in this field, so the same delegate instance is
        /// handed to every ConnectRPC call and stays referenced for as long as the control lives.
        /// </summary>
        private CallbackFunc callback;
        private Label lblLocalIP;
        private TextBox tbLocalIP;
        private Label lblRemoteIP;
        private TextBox tbRemoteIP;
        private Button btnConnect;
        private Button btnDisconnect;
        private Label lblAxis;
        private TextBox tbAxisName;
        private Button btnSetAxis;
        private Label lblGroup;
        private TextBox tbGroupName;
        private Button btnSetGroup;
        private System.ComponentModel.IContainer components = null;

        public ConnectivityControl()
        {
            InitializeComponent();
            callback = new CallbackFunc(OnCallback);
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

        public void Init(ConnectivityData data, Panel pnl)
        {
            ConnectData = data;
            panel = pnl;
            // Subscribing and then calling the handler once makes the buttons match the shared
            // state right away, instead of waiting for the next change.
            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
            ConnectData_OnDataChange();
        }

        private void ConnectData_OnDataChange()
        {
            // Zero is the not-connected value: disconnecting writes it back, and a zero returned
            // by ConnectRPC is treated as a failed connection.
            bool connected = ConnectData.Handle != 0;
            btnConnect.Enabled = !connected;
            btnDisconnect.Enabled = connected;
            btnSetAxis.Enabled = connected;
            btnSetGroup.Enabled = connected;
        }

        /// <summary>
        /// Replies and events of the G-MAS
        /// </summary>
        private void OnCallback(byte[] data, int size, int handle)
        {
            UserEventData ev = new UserEventData();
            ev.Init(data);
            // Every reply or event except END_MOTION_EVENT counts toward AsyncResponse, but all of
            // them, end-of-motion included, are still echoed to the output.
            if (ev.FuncID != MC_FUNC_IDS.END_MOTION_EVENT)
                ConnectData.AsyncResponse++;
            ConnectData.ToOutput(string.Format("FuncID = {0}, FLong = {1}, SLong = {2}, StrData = {3}",
                                               ev.FuncID, ev.FLong, ev.SLong, ev.StrData));
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            IPAddress local, remote;
            // Both addresses are parsed before any network call, so a malformed entry in either
            // box stops the attempt with a message naming that box.
            if (!IPAddress.TryParse(tbLocalIP.Text, out local))
            {
                MessageBox.Show(Resources.Form1_ButtonConnectClick_IP_Format_Error_Wrong_Local_IP, Resources.Form1_ButtonConnectClick_IP_Format_Error);
                return;
            }
            if (!IPAddress.TryParse(tbRemoteIP.Text, out remote))
            {
                MessageBox.Show(Resources.Form1_ButtonConnectClick_IP_Format_Error_Wrong_Remote_IP, Resources.Form1_ButtonConnectClick_IP_Format_Error);
                return;
            }

            int handle;
            try
            {
                handle = MMCConnection.ConnectRPC(local, remote, callback);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(string.Format(Resources.MmcException, ex.MMCError, ex.Message), Resources.Form1_ButtonConnectClick_Connection_Failed);
                return;
            }
            // A call that returns 0 without throwing is reported as a network-configuration
            // failure, and nothing is stored.
            if (handle == 0)
            {
                MessageBox.Show(Resources.Form1_ButtonConnectClick_Connection_failed__Check_network_configuration_, Resources.Form1_ButtonConnectClick_Connection_Failed);
                return;
            }
            ConnectData.Handle = handle;
            ConnectData.ToOutput("Connected to G-MAS " + remote + ". Handle = " + handle);
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                MMCConnection.CloseConnection(ConnectData.Handle);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
            // The shared state is reset even when CloseConnection throws, so the axis and group
            // objects tied to the old handle are dropped in every case.
            ConnectData.Handle = 0;
            ConnectData.SingleAxis = null;
            ConnectData.GroupAxis = null;
            ConnectData.ToOutput("Disconnected");
        }

        private void btnSetAxis_Click(object sender, EventArgs e)
        {
            try
            {
                // If construction throws, any axis set earlier stays in place.
                ConnectData.SingleAxis = new MMCSingleAxis(tbAxisName.Text, ConnectData.Handle);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("Single axis " + ConnectData.SingleAxis.AxisName + " set");
        }

        private void btnSetGroup_Click(object sender, EventArgs e)
        {
            GroupMembersInfo info;
            MMCGroupAxis group;
            try
            {
                group = new MMCGroupAxis(tbGroupName.Text, ConnectData.Handle);
                info = group.GetGroupMembersInfo();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // ConnectData is changed only after both the group object and its member list were
            // obtained, so a failure in either keeps the previous group and members. The member
            // list is cleared before it is refilled, so no names from an earlier group remain.
            ConnectData.GroupAxis = group;
            ConnectData.ClearGroupAxes();
            foreach (string name in info.AxisNames)
                ConnectData.AddGroupAxis(name);
            ConnectData.ToOutput("Group axis " + ConnectData.GroupAxis.AxisName + " set. Members: " + string.Join(", ", info.AxisNames));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two rows. The address boxes with Connect and Disconnect are on the left, and
        /// the axis and group names with their Set buttons are on the right. Tab order runs through
        /// both address boxes, then Connect and Disconnect, then the axis row and the group row.
        /// Both addresses default to the loopback address.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLocalIP = new System.Windows.Forms.Label();
            this.tbLocalIP = new System.Windows.Forms.TextBox();
            this.lblRemoteIP = new System.Windows.Forms.Label();
            this.tbRemoteIP = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.lblAxis = new System.Windows.Forms.Label();
            this.tbAxisName = new System.Windows.Forms.TextBox();
            this.btnSetAxis = new System.Windows.Forms.Button();
            this.lblGroup = new System.Windows.Forms.Label();
            this.tbGroupName = new System.Windows.Forms.TextBox();
            this.btnSetGroup = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLocalIP
            // 
            this.lblLocalIP.AutoSize = true;
            this.lblLocalIP.Location = new System.Drawing.Point(9, 15);
            this.lblLocalIP.Name = "lblLocalIP";
            this.lblLocalIP.Size = new System.Drawing.Size(49, 13);
            this.lblLocalIP.TabIndex = 0;
            this.lblLocalIP.Text = "Local IP";
            // 
            // tbLocalIP
            // 
            this.tbLocalIP.Location = new System.Drawing.Point(75, 12);
            this.tbLocalIP.Name = "tbLocalIP";
            this.tbLocalIP.Size = new System.Drawing.Size(110, 20);
            this.tbLocalIP.TabIndex = 1;
            this.tbLocalIP.Text = "127.0.0.1";
            // 
            // lblRemoteIP
            // 
            this.lblRemoteIP.AutoSize = true;
            this.lblRemoteIP.Location = new System.Drawing.Point(9, 47);
            this.lblRemoteIP.Name = "lblRemoteIP";
            this.lblRemoteIP.Size = new System.Drawing.Size(60, 13);
            this.lblRemoteIP.TabIndex = 2;
            this.lblRemoteIP.Text = "Remote IP";
            // 
            // tbRemoteIP
            // 
            this.tbRemoteIP.Location = new System.Drawing.Point(75, 44);
            this.tbRemoteIP.Name = "tbRemoteIP";
            this.tbRemoteIP.Size = new System.Drawing.Size(110, 20);
            this.tbRemoteIP.TabIndex = 3;
            this.tbRemoteIP.Text = "127.0.0.1";
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.White;
            this.btnConnect.Location = new System.Drawing.Point(200, 10);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(80, 23);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.BackColor = System.Drawing.Color.White;
            this.btnDisconnect.Location = new System.Drawing.Point(200, 42);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(80, 23);
            this.btnDisconnect.TabIndex = 5;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = false;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // lblAxis
            // 
            this.lblAxis.AutoSize = true;
            this.lblAxis.Location = new System.Drawing.Point(310, 15);
            this.lblAxis.Name = "lblAxis";
            this.lblAxis.Size = new System.Drawing.Size(57, 13);
            this.lblAxis.TabIndex = 6;
            this.lblAxis.Text = "Axis name";
            // 
            // tbAxisName
            // 
            this.tbAxisName.Location = new System.Drawing.Point(380, 12);
            this.tbAxisName.Name = "tbAxisName";
            this.tbAxisName.Size = new System.Drawing.Size(80, 20);
            this.tbAxisName.TabIndex = 7;
            this.tbAxisName.Text = "a01";
            // 
            // btnSetAxis
            // 
            this.btnSetAxis.BackColor = System.Drawing.Color.White;
            this.btnSetAxis.Location = new System.Drawing.Point(475, 10);
            this.btnSetAxis.Name = "btnSetAxis";
            this.btnSetAxis.Size = new System.Drawing.Size(80, 23);
            this.btnSetAxis.TabIndex = 8;
            this.btnSetAxis.Text = "Set Axis";
            this.btnSetAxis.UseVisualStyleBackColor = false;
            this.btnSetAxis.Click += new System.EventHandler(this.btnSetAxis_Click);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(310, 47);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(65, 13);
            this.lblGroup.TabIndex = 9;
            this.lblGroup.Text = "Group name";
            // 
            // tbGroupName
            // 
            this.tbGroupName.Location = new System.Drawing.Point(380, 44);
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.Size = new System.Drawing.Size(80, 20);
            this.tbGroupName.TabIndex = 10;
            this.tbGroupName.Text = "v01";
            // 
            // btnSetGroup
            // 
            this.btnSetGroup.BackColor = System.Drawing.Color.White;
            this.btnSetGroup.Location = new System.Drawing.Point(475, 42);
            this.btnSetGroup.Name = "btnSetGroup";
            this.btnSetGroup.Size = new System.Drawing.Size(80, 23);
            this.btnSetGroup.TabIndex = 11;
            this.btnSetGroup.Text = "Set Group";
            this.btnSetGroup.UseVisualStyleBackColor = false;
            this.btnSetGroup.Click += new System.EventHandler(this.btnSetGroup_Click);
            // 
            // ConnectivityControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnSetGroup);
            this.Controls.Add(this.tbGroupName);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.btnSetAxis);
            this.Controls.Add(this.tbAxisName);
            this.Controls.Add(this.lblAxis);
            this.Controls.Add(this.btnDisconnect);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.tbRemoteIP);
            this.Controls.Add(this.lblRemoteIP);
            this.Controls.Add(this.tbLocalIP);
            this.Controls.Add(this.lblLocalIP);
            this.Name = "ConnectivityControl";
            this.Size = new System.Drawing.Size(644, 85);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
