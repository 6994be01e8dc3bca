/*
 * A panel for one axis with power on, power off, absolute move and stop buttons. Init stores the
 * shared ConnectivityData, subscribes to its OnDataChange event and applies the current state at
 * once. The buttons are enabled only while the data is valid and has a SingleAxis. Each click
 * sends one command to that axis: an MMCException is shown in a message box, otherwise a success
 * line goes to ConnectData.ToOutput.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class MovingControl : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private Label label1;
        private Label lblPosition;
        private TextBox tbPosition;
        private Button btnOn;
        private Button btnOff;
        private Button btnMove;
        private Button btnStop;
        private System.ComponentModel.IContainer components = null;

        public MovingControl()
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
        /// Must run before any click, since the handlers dereference ConnectData. The direct call
        /// after subscribing sets the button state now instead of waiting for the next change.
        /// </summary>
        public void Init(ConnectivityData data, Panel pnl)
        {
            ConnectData = data;
            panel = pnl;
            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
            ConnectData_OnDataChange();
        }

        /// <summary>
        /// Invalid data or a null SingleAxis disables all four buttons, so clicks only reach
        /// SingleAxis when it was non-null at the last change.
        /// </summary>
        private void ConnectData_OnDataChange()
        {
            if ((!ConnectData.IsValid) || (ConnectData.SingleAxis == null)) EnableButtons(false);
            else EnableButtons(true);
        }

        private void EnableButtons(bool enable)
        {
            btnOn.Enabled = enable;
            btnOff.Enabled = enable;
            btnMove.Enabled = enable;
            btnStop.Enabled = enable;
        }

        /// <summary>
        /// Returning from the catch keeps the success line from being written when the command
        /// throws; exception types other than MMCException are not caught here.
        /// </summary>
        private void btnOn_Click(object sender, EventArgs e)
        {
            try
            {
                ConnectData.SingleAxis.PowerOn(MC_BUFFERED_MODE_ENUM.mcAborting);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("PowerOn command successfully completed.");
        }

        private void btnOff_Click(object sender, EventArgs e)
        {
            try
            {
                ConnectData.SingleAxis.PowerOff(MC_BUFFERED_MODE_ENUM.mcAborting);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("PowerOff command successfully completed.");
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            double position;
            // Parsing uses the current culture; empty or non-numeric text such as "abc" shows
            // Invalid Value and sends nothing to the axis.
            if (!double.TryParse(tbPosition.Text, out position))
            {
                MessageBox.Show("Invalid Value");
                return;
            }
            try
            {
                // profile: the axis' Velocity, Acceleration, Deceleration, Jerk and Direction
                ConnectData.SingleAxis.MoveAbsolute(position, MC_BUFFERED_MODE_ENUM.mcAborting);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("MoveAbsolute command to " + position.ToString() + " successfully Accepted.");
        }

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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, places them and wires each Click to its handler between
        /// SuspendLayout and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.tbPosition = new System.Windows.Forms.TextBox();
            this.btnOn = new System.Windows.Forms.Button();
            this.btnOff = new System.Windows.Forms.Button();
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
            this.label1.Text = "Single Axis Move Absolute";
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(100, 30);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(44, 13);
            this.lblPosition.TabIndex = 3;
            this.lblPosition.Text = "Position";
            // 
            // tbPosition
            // 
            this.tbPosition.Location = new System.Drawing.Point(150, 27);
            this.tbPosition.Name = "tbPosition";
            this.tbPosition.Size = new System.Drawing.Size(110, 20);
            this.tbPosition.TabIndex = 4;
            // 
            // btnOn
            // 
            this.btnOn.BackColor = System.Drawing.Color.White;
            this.btnOn.Location = new System.Drawing.Point(6, 25);
            this.btnOn.Name = "btnOn";
            this.btnOn.Size = new System.Drawing.Size(72, 23);
            this.btnOn.TabIndex = 1;
            this.btnOn.Text = "ON";
            this.btnOn.UseVisualStyleBackColor = false;
            this.btnOn.Click += new System.EventHandler(this.btnOn_Click);
            // 
            // btnOff
            // 
            this.btnOff.BackColor = System.Drawing.Color.White;
            this.btnOff.Location = new System.Drawing.Point(6, 54);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new System.Drawing.Size(72, 23);
            this.btnOff.TabIndex = 2;
            this.btnOff.Text = "OFF";
            this.btnOff.UseVisualStyleBackColor = false;
            this.btnOff.Click += new System.EventHandler(this.btnOff_Click);
            // 
            // btnMove
            // 
            this.btnMove.BackColor = System.Drawing.Color.White;
            this.btnMove.Location = new System.Drawing.Point(280, 25);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(72, 23);
            this.btnMove.TabIndex = 5;
            this.btnMove.Text = "Move";
            this.btnMove.UseVisualStyleBackColor = false;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.White;
            this.btnStop.Location = new System.Drawing.Point(280, 54);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(72, 23);
            this.btnStop.TabIndex = 6;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // MovingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.tbPosition);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.btnOff);
            this.Controls.Add(this.btnOn);
            this.Controls.Add(this.label1);
            this.Name = "MovingControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
