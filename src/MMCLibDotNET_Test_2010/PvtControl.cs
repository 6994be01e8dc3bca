/*
 * A panel that sends one position-velocity-time move to the single axis from three comma separated
 * lists. It binds to the shared ConnectivityData like the other panels, enabling its one button
 * only while the data is valid and has a SingleAxis. The click parses all three lists with
 * ParseList, stops at the first bad one and passes the arrays to MovePVT.
 */
using System;
using System.Windows.Forms;
using GMAS_Lib_test;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace MMCLibDotNET_Test_2010
{
    public class PvtControl : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private Label label1;
        private Label lblPositions;
        private TextBox tbPositions;
        private Label lblVelocities;
        private TextBox tbVelocities;
        private Label lblTimes;
        private TextBox tbTimes;
        private Button btnMovePVT;
        private System.ComponentModel.IContainer components = null;

        public PvtControl()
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
        /// Must be called before any click, because the click handler reads ConnectData.
        /// </summary>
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
            btnMovePVT.Enabled = enable;
        }

        // comma separated numbers; false if one is not a number
        private static bool ParseList(string text, out double[] values)
        {
            // Split keeps empty entries, so "1,2," gives three parts and the last, empty one
            // fails. Leading and trailing spaces around a number are allowed by TryParse.
            string[] parts = text.Split(',');
            values = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                // On failure values is left partly filled, but callers ignore it once false is
                // returned.
                if (!double.TryParse(parts[i], out values[i]))
                    return false;
            }
            return true;
        }

        private void btnMovePVT_Click(object sender, EventArgs e)
        {
            double[] positions, velocities, times;
            // The || short-circuits, so later lists are not parsed once one fails. The three
            // arrays are not compared for length here, and the output line reports
            // positions.Length.
            if (!ParseList(tbPositions.Text, out positions) || !ParseList(tbVelocities.Text, out velocities) ||
                !ParseList(tbTimes.Text, out times))
            {
                MessageBox.Show("Invalid Value");
                return;
            }
            try
            {
                ConnectData.SingleAxis.MovePVT(positions, velocities, times);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("MovePVT command with " + positions.Length.ToString() + " points successfully Accepted.");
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
            this.lblPositions = new System.Windows.Forms.Label();
            this.tbPositions = new System.Windows.Forms.TextBox();
            this.lblVelocities = new System.Windows.Forms.Label();
            this.tbVelocities = new System.Windows.Forms.TextBox();
            this.lblTimes = new System.Windows.Forms.Label();
            this.tbTimes = new System.Windows.Forms.TextBox();
            this.btnMovePVT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "PVT Move (comma separated lists)";
            // 
            // lblPositions
            // 
            this.lblPositions.AutoSize = true;
            this.lblPositions.Location = new System.Drawing.Point(6, 25);
            this.lblPositions.Name = "lblPositions";
            this.lblPositions.Size = new System.Drawing.Size(49, 13);
            this.lblPositions.TabIndex = 1;
            this.lblPositions.Text = "Positions";
            // 
            // tbPositions
            // 
            this.tbPositions.Location = new System.Drawing.Point(70, 22);
            this.tbPositions.Name = "tbPositions";
            this.tbPositions.Size = new System.Drawing.Size(400, 20);
            this.tbPositions.TabIndex = 2;
            // 
            // lblVelocities
            // 
            this.lblVelocities.AutoSize = true;
            this.lblVelocities.Location = new System.Drawing.Point(6, 51);
            this.lblVelocities.Name = "lblVelocities";
            this.lblVelocities.Size = new System.Drawing.Size(52, 13);
            this.lblVelocities.TabIndex = 3;
            this.lblVelocities.Text = "Velocities";
            // 
            // tbVelocities
            // 
            this.tbVelocities.Location = new System.Drawing.Point(70, 48);
            this.tbVelocities.Name = "tbVelocities";
            this.tbVelocities.Size = new System.Drawing.Size(400, 20);
            this.tbVelocities.TabIndex = 4;
            // 
            // lblTimes
            // 
            this.lblTimes.AutoSize = true;
            this.lblTimes.Location = new System.Drawing.Point(6, 77);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new System.Drawing.Size(35, 13);
            this.lblTimes.TabIndex = 5;
            this.lblTimes.Text = "Times";
            // 
            // tbTimes
            // 
            this.tbTimes.Location = new System.Drawing.Point(70, 74);
            this.tbTimes.Name = "tbTimes";
            this.tbTimes.Size = new System.Drawing.Size(400, 20);
            this.tbTimes.TabIndex = 6;
            // 
            // btnMovePVT
            // 
            this.btnMovePVT.BackColor = System.Drawing.Color.White;
            this.btnMovePVT.Location = new System.Drawing.Point(490, 72);
            this.btnMovePVT.Name = "btnMovePVT";
            this.btnMovePVT.Size = new System.Drawing.Size(80, 23);
            this.btnMovePVT.TabIndex = 7;
            this.btnMovePVT.Text = "Move PVT";
            this.btnMovePVT.UseVisualStyleBackColor = false;
            this.btnMovePVT.Click += new System.EventHandler(this.btnMovePVT_Click);
            // 
            // PvtControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.Controls.Add(this.btnMovePVT);
            this.Controls.Add(this.tbTimes);
            this.Controls.Add(this.lblTimes);
            this.Controls.Add(this.tbVelocities);
            this.Controls.Add(this.lblVelocities);
            this.Controls.Add(this.tbPositions);
            this.Controls.Add(this.lblPositions);
            this.Controls.Add(this.label1);
            this.Name = "PvtControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
