/*
 * A titled header panel that only records its hosting panel. Unlike the other controls, its Init
 * takes no connection data, and it has no buttons.
 */
using System;
using System.Windows.Forms;

namespace GMAS_Lib_test
{
    public class MainMMCControl : UserControl, IParentPanel
    {
        private Panel panel;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        public MainMMCControl()
        {
            InitializeComponent();
        }

        public Panel GetPanel()
        {
            return panel;
        }

        /// <summary>
        /// Until this runs, GetPanel returns null.
        /// </summary>
        public void Init(Panel pnl)
        {
            panel = pnl;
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
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "General MMC";
            // 
            // MainMMCControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Name = "MainMMCControl";
            this.Size = new System.Drawing.Size(644, 85);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
