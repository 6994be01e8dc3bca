using System;
using System.Windows.Forms;
using GMAS_Lib_test;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace MMCLibDotNET_Test_2010
{
    public class DriveFWPAL : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private System.ComponentModel.IContainer components = null;

        public DriveFWPAL()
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
            this.SuspendLayout();
            // 
            // DriveFWPAL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DriveFWPAL";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
        }
    }
}
