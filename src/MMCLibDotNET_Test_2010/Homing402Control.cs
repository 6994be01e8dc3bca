/*
 * Starts DS402 homing on the selected single axis, using a method number and home position typed
 * by the user. Init subscribes to the shared data's change event and runs the handler once. As a
 * result, the Home button is enabled only while the data is valid and a single axis is selected. A
 * click fills a new HomeDS402Params from the two text boxes and sends it with HomeDS402. The
 * method is logged only after the call returns without an MMC exception.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class Homing402Control : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private Label label1;
        private Label lblMethod;
        private TextBox tbMethod;
        private Label lblPosition;
        private TextBox tbPosition;
        private Button btnHome;
        private System.ComponentModel.IContainer components = null;

        public Homing402Control()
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

        public void Init(ConnectivityData data, Panel pnl)
        {
            ConnectData = data;
            panel = pnl;
            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
            ConnectData_OnDataChange();
        }

        private void ConnectData_OnDataChange()
        {
            if ((!ConnectData.IsValid) || (ConnectData.SingleAxis == null)) EnableButtons(false);
            else EnableButtons(true);
        }

        private void EnableButtons(bool enable)
        {
            btnHome.Enabled = enable;
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            HomeDS402Params hParam = new HomeDS402Params();
            // The text is parsed straight into the parameter fields, so any field not set here
            // keeps the value the new HomeDS402Params was created with. double.TryParse uses the
            // current culture, so the accepted decimal separator depends on it.
            if (!int.TryParse(tbMethod.Text, out hParam.iHomingMethod) || !double.TryParse(tbPosition.Text, out hParam.dbPosition))
            {
                MessageBox.Show("Invalid Value");
                return;
            }
            try
            {
                ConnectData.SingleAxis.HomeDS402(hParam);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("HomeDS402 command (method " + hParam.iHomingMethod.ToString() + ") successfully Accepted.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblMethod = new System.Windows.Forms.Label();
            this.tbMethod = new System.Windows.Forms.TextBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.tbPosition = new System.Windows.Forms.TextBox();
            this.btnHome = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Single Axis Homing DS402";
            // 
            // lblMethod
            // 
            this.lblMethod.AutoSize = true;
            this.lblMethod.Location = new System.Drawing.Point(6, 30);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(80, 13);
            this.lblMethod.TabIndex = 1;
            this.lblMethod.Text = "Homing Method";
            // 
            // tbMethod
            // 
            this.tbMethod.Location = new System.Drawing.Point(100, 27);
            this.tbMethod.Name = "tbMethod";
            this.tbMethod.Size = new System.Drawing.Size(110, 20);
            this.tbMethod.TabIndex = 2;
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(6, 59);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(75, 13);
            this.lblPosition.TabIndex = 3;
            this.lblPosition.Text = "Home Position";
            // 
            // tbPosition
            // 
            this.tbPosition.Location = new System.Drawing.Point(100, 56);
            this.tbPosition.Name = "tbPosition";
            this.tbPosition.Size = new System.Drawing.Size(110, 20);
            this.tbPosition.TabIndex = 4;
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.White;
            this.btnHome.Location = new System.Drawing.Point(230, 54);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(72, 23);
            this.btnHome.TabIndex = 5;
            this.btnHome.Text = "Home";
            this.btnHome.UseVisualStyleBackColor = false;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // Homing402Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.tbPosition);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.tbMethod);
            this.Controls.Add(this.lblMethod);
            this.Controls.Add(this.label1);
            this.Name = "Homing402Control";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
