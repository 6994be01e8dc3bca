/*
 * Follows the same pattern as the absolute-move panel, but with only Move and Stop. Init binds to
 * the shared ConnectivityData and follows its OnDataChange event, enabling both buttons only while
 * the data is valid and has a SingleAxis. Move parses the velocity text and sends MoveVelocity,
 * and Stop sends Stop. An MMCException is shown in a message box and suppresses the success line.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class MovingControlVelocity : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private Label label1;
        private Label lblVelocity;
        private TextBox tbVelocity;
        private Button btnMove;
        private Button btnStop;
        private System.ComponentModel.IContainer components = null;

        public MovingControlVelocity()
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
        /// Call before using the buttons; the immediate handler call sets their state from the
        /// current data.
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
            btnMove.Enabled = enable;
            btnStop.Enabled = enable;
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            double velocity;
            // TryParse uses the current culture and accepts a sign, so "-20" gives a velocity of
            // -20, which is passed on unchanged.
            if (!double.TryParse(tbVelocity.Text, out velocity))
            {
                MessageBox.Show("Invalid Value");
                return;
            }
            try
            {
                ConnectData.SingleAxis.MoveVelocity(velocity, MC_BUFFERED_MODE_ENUM.mcAborting);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("MoveVelocity command with velocity " + velocity.ToString() + " successfully Accepted.");
        }

        /// <summary>
        /// Sends Stop with the same mcAborting mode as Move; it does not read the velocity box.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                ConnectData.SingleAxis.Stop(MC_BUFFERED_MODE_ENUM.mcAborting);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("Stop command successfully Accepted.");
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then always calls the
        /// base.
        /// </summary>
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
            this.lblVelocity = new System.Windows.Forms.Label();
            this.tbVelocity = new System.Windows.Forms.TextBox();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Single Axis Move Velocity";
            // 
            // lblVelocity
            // 
            this.lblVelocity.AutoSize = true;
            this.lblVelocity.Location = new System.Drawing.Point(6, 30);
            this.lblVelocity.Name = "lblVelocity";
            this.lblVelocity.Size = new System.Drawing.Size(44, 13);
            this.lblVelocity.TabIndex = 1;
            this.lblVelocity.Text = "Velocity";
            // 
            // tbVelocity
            // 
            this.tbVelocity.Location = new System.Drawing.Point(56, 27);
            this.tbVelocity.Name = "tbVelocity";
            this.tbVelocity.Size = new System.Drawing.Size(110, 20);
            this.tbVelocity.TabIndex = 2;
            // 
            // btnMove
            // 
            this.btnMove.BackColor = System.Drawing.Color.White;
            this.btnMove.Location = new System.Drawing.Point(186, 25);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(72, 23);
            this.btnMove.TabIndex = 3;
            this.btnMove.Text = "Move";
            this.btnMove.UseVisualStyleBackColor = false;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.White;
            this.btnStop.Location = new System.Drawing.Point(186, 54);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(72, 23);
            this.btnStop.TabIndex = 4;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // MovingControlVelocity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.tbVelocity);
            this.Controls.Add(this.lblVelocity);
            this.Controls.Add(this.label1);
            this.Name = "MovingControlVelocity";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
