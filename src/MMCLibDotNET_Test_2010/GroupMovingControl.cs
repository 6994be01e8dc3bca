/*
 * Sends group motion commands to the selected group axis: an absolute linear move, an absolute
 * circular move and a group stop. The control has no input fields. Every motion argument is read
 * from the GroupAxis object's own properties at click time, so whatever they hold then is what
 * gets sent. Init subscribes to the shared data's change event and runs the handler once, so all
 * three buttons stay disabled unless the data is valid and a group axis exists. A command that
 * throws MMCException is shown in a message box and nothing is logged. Otherwise its acceptance is
 * written through ToOutput.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class GroupMovingControl : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private System.ComponentModel.IContainer components = null;

        private Button btnMoveLinear;
        private Button btnMoveCircular;
        private Button btnStop;

        public GroupMovingControl()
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

        void ConnectData_OnDataChange()
        {
            // The click handlers dereference GroupAxis without checking it, so this enable gate is
            // their only guard against a missing group.
            if (!ConnectData.IsValid || ConnectData.GroupAxis == null)
                EnableButtons(false);
            else
                EnableButtons(true);
        }

        private void EnableButtons(bool enable)
        {
            btnMoveLinear.Enabled = enable;
            btnMoveCircular.Enabled = enable;
            btnStop.Enabled = enable;
        }

        private void btnMoveLinear_Click(object sender, EventArgs e)
        {
            try
            {
                // Velocity and Acceleration come from the same object as the end point. Changing
                // any of them on GroupAxis therefore changes the next move without touching this
                // control.
                ConnectData.GroupAxis.MoveLinearAbsolute(ConnectData.GroupAxis.Velocity,
                                                         ConnectData.GroupAxis.Acceleration,
                                                         ConnectData.GroupAxis.EndPoint,
                                                         ConnectData.GroupAxis.TransitionParameter,
                                                         ConnectData.GroupAxis.CoordSystem,
                                                         ConnectData.GroupAxis.TransitionMode,
                                                         ConnectData.GroupAxis.GroupBufferedMode,
                                                         1);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // This is reached only when the call returns without an MMCException, so the log marks
            // that the command was accepted.
            ConnectData.ToOutput("MoveLinearAbsolute command accepted  for group " + ConnectData.GroupAxis.AxisName);
        }

        private void btnMoveCircular_Click(object sender, EventArgs e)
        {
            try
            {
                // The arguments match the linear move, plus AuxPoint, which comes before EndPoint
                // in the call.
                ConnectData.GroupAxis.MoveCircularAbsolute(ConnectData.GroupAxis.Velocity,
                                                           ConnectData.GroupAxis.Acceleration,
                                                           ConnectData.GroupAxis.AuxPoint,
                                                           ConnectData.GroupAxis.EndPoint,
                                                           ConnectData.GroupAxis.TransitionParameter,
                                                           ConnectData.GroupAxis.CoordSystem,
                                                           ConnectData.GroupAxis.TransitionMode,
                                                           ConnectData.GroupAxis.GroupBufferedMode,
                                                           1);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("MoveCircularAbsolute command accepted  for group " + ConnectData.GroupAxis.AxisName);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops with the group's own Deceleration and Jerk, and with the same
                // GroupBufferedMode the move commands use.
                ConnectData.GroupAxis.GroupStop(ConnectData.GroupAxis.Deceleration,
                                                ConnectData.GroupAxis.Jerk,
                                                ConnectData.GroupAxis.GroupBufferedMode);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("GroupStop command accepted  for group " + ConnectData.GroupAxis.AxisName);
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
            this.btnMoveLinear = new System.Windows.Forms.Button();
            this.btnMoveCircular = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnMoveLinear
            // 
            this.btnMoveLinear.Location = new System.Drawing.Point(6, 8);
            this.btnMoveLinear.Name = "btnMoveLinear";
            this.btnMoveLinear.Size = new System.Drawing.Size(100, 23);
            this.btnMoveLinear.TabIndex = 0;
            this.btnMoveLinear.Text = "Move Linear";
            this.btnMoveLinear.UseVisualStyleBackColor = true;
            this.btnMoveLinear.Click += new System.EventHandler(this.btnMoveLinear_Click);
            // 
            // btnMoveCircular
            // 
            this.btnMoveCircular.Location = new System.Drawing.Point(112, 8);
            this.btnMoveCircular.Name = "btnMoveCircular";
            this.btnMoveCircular.Size = new System.Drawing.Size(100, 23);
            this.btnMoveCircular.TabIndex = 1;
            this.btnMoveCircular.Text = "Move Circular";
            this.btnMoveCircular.UseVisualStyleBackColor = true;
            this.btnMoveCircular.Click += new System.EventHandler(this.btnMoveCircular_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(218, 8);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // GroupMovingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnMoveCircular);
            this.Controls.Add(this.btnMoveLinear);
            this.Name = "GroupMovingControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
        }
    }
}
