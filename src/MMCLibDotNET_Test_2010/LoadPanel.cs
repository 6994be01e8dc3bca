/*
 * Loads a CAM table file onto the connected G-MAS and later unloads it by the memory handle the
 * load returned. The handle is kept in memHandle, where UInt32.MaxValue means no table is loaded.
 * Each load replaces the remembered handle, so only the most recently loaded table can be unloaded
 * from this panel. Init subscribes to no change event, so both handlers check the connection
 * themselves.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class LoadPanel : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        /// <summary>
        /// The sentinel UInt32.MaxValue marks that no table is held, and the unload handler refuses
        /// to run while it is set.
        /// </summary>
        private uint memHandle = UInt32.MaxValue;
        private Label label1;
        private TextBox textBoxFileName;
        private Button buttonLoad;
        private Button buttonUnload;
        private System.ComponentModel.IContainer components = null;

        public LoadPanel()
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

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            if ((ConnectData == null) || (ConnectData.Handle == 0))
            {
                MessageBox.Show("Invalid connection handler", "CAM Table");
                return;
            }

            try
            {
                // A failed load throws before the assignment, so memHandle keeps whatever it held
                // before.
                memHandle = MMCConnection.LoadTable(ConnectData.Handle, textBoxFileName.Text);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput(string.Format("CAM table {0} loaded. Memory handle = {1}", textBoxFileName.Text, memHandle));
        }

        private void buttonUnload_Click(object sender, EventArgs e)
        {
            if ((ConnectData == null) || (ConnectData.Handle == 0))
            {
                MessageBox.Show("Invalid connection handler", "CAM Table");
                return;
            }
            if (memHandle == UInt32.MaxValue)
            {
                MessageBox.Show("No table loaded", "CAM Table");
                return;
            }

            try
            {
                MMCConnection.UnloadTable(ConnectData.Handle, memHandle);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput(string.Format("CAM table unloaded. Memory handle = {0}", memHandle));
            // Reset only after a successful unload, so a failed unload keeps the handle and can be
            // retried.
            memHandle = UInt32.MaxValue;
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
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonUnload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "CAM table file";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(95, 12);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(290, 20);
            this.textBoxFileName.TabIndex = 1;
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(471, 10);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonLoad.TabIndex = 2;
            this.buttonLoad.Text = "Load";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonUnload
            // 
            this.buttonUnload.Location = new System.Drawing.Point(552, 10);
            this.buttonUnload.Name = "buttonUnload";
            this.buttonUnload.Size = new System.Drawing.Size(75, 23);
            this.buttonUnload.TabIndex = 3;
            this.buttonUnload.Text = "Unload";
            this.buttonUnload.UseVisualStyleBackColor = true;
            this.buttonUnload.Click += new System.EventHandler(this.buttonUnload_Click);
            // 
            // LoadPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.buttonUnload);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.label1);
            this.Name = "LoadPanel";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
