/*
 * Turns error correction on or off for every axis that ConnectivityData.GetGroupAxes returns for
 * the selected group. Init subscribes to the shared data's change event and runs the handler at
 * once. As a result, both buttons are enabled only while the data is valid and a group axis is
 * selected. Each click walks the member axes in order and logs each success through ToOutput. It
 * stops at the first MMC exception after showing it.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class ErrorCorrectionControl : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private System.ComponentModel.IContainer components = null;

        private Button btnActivate;
        private Button btnDeactivate;

        public ErrorCorrectionControl()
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
            if (!ConnectData.IsValid || ConnectData.GroupAxis == null)
                EnableButtons(false);
            else
                EnableButtons(true);
        }

        private void EnableButtons(bool enable)
        {
            btnActivate.Enabled = enable;
            btnDeactivate.Enabled = enable;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            byte count;
            MMCSingleAxis[] axes = ConnectData.GetGroupAxes(out count);

            // The loop is bounded by the count GetGroupAxes reports, not by the array length. If
            // an axis throws, the axes before it stay switched and the rest are not attempted.
            for (int i = 0; i < count; i++)
            {
                // the error table of member axis i, as DownloadControl's file list names it
                string table = "ErTBL_" + i + ".txt";
                // For the third member, i is 2 and the table passed is ErTBL_2.txt.
                try
                {
                    axes[i].ErrorCorrectionActivate(table);
                }
                catch (MMCException ex)
                {
                    MessageBox.Show(ex.ToString(), "MMC Exception");
                    return;
                }
                ConnectData.ToOutput("ErrorCorrection " + table + " activated for axis " + axes[i].AxisName);
            }
        }

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            byte count;
            MMCSingleAxis[] axes = ConnectData.GetGroupAxes(out count);

            for (int i = 0; i < count; i++)
            {
                try
                {
                    // Deactivation takes no table name and follows the same stop-at-first-failure
                    // order as activation.
                    axes[i].ErrorCorrectionDeactivate();
                }
                catch (MMCException ex)
                {
                    MessageBox.Show(ex.ToString(), "MMC Exception");
                    return;
                }
                ConnectData.ToOutput("ErrorCorrection deactivated for axis " + axes[i].AxisName);
            }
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
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnDeactivate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(6, 8);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(100, 23);
            this.btnActivate.TabIndex = 0;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.Location = new System.Drawing.Point(112, 8);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(100, 23);
            this.btnDeactivate.TabIndex = 1;
            this.btnDeactivate.Text = "Deactivate";
            this.btnDeactivate.UseVisualStyleBackColor = true;
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // ErrorCorrectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.btnActivate);
            this.Name = "ErrorCorrectionControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
        }
    }
}
