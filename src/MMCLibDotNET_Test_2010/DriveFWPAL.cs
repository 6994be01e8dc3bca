/*
 * Downloads drive firmware or a PAL file from a chosen path to the drive behind the currently set
 * single axis. Both download buttons call Download, which checks the file and the connection,
 * records a caption in title and starts the library download with three callbacks. OnStart,
 * OnProgress and OnFinish then report to the shared output under that title, and iterator counts
 * successful finishes since the last start. The download buttons are enabled only while
 * ConnectivityData holds a single axis.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GMAS_Lib_test;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace MMCLibDotNET_Test_2010
{
    public class DriveFWPAL : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        /// <summary>
        /// Caption of the download in progress. It is set before the download starts so the
        /// callbacks can prefix their messages with it.
        /// </summary>
        private string title;
        /// <summary>
        /// Reset to 0 by OnStart and advanced by each successful OnFinish, so the first success
        /// after a start prints 0, the next prints 1.
        /// </summary>
        private int iterator;
        private Label label1;
        private TextBox textBoxPathFW;
        private Button buttonBrowseFW;
        private Button buttonDownFW;
        private Label label2;
        private TextBox textBoxPathPAL;
        private Button buttonBrowsePAL;
        private Button buttonDownPAL;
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
            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
            ConnectData_OnDataChange();
        }

        // the downloads go to the drive of the current axis
        private void ConnectData_OnDataChange()
        {
            buttonDownFW.Enabled = ConnectData.SingleAxis != null;
            buttonDownPAL.Enabled = ConnectData.SingleAxis != null;
        }

        /// <summary>
        /// Leaves the text box unchanged when the dialog is cancelled. The filter accepts any file,
        /// so the file type is not checked here.
        /// </summary>
        private void Browse(TextBox textBox)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "All Files (*.*)|*.*";

                if (ofd.ShowDialog() != DialogResult.OK)
                    return;

                textBox.Text = ofd.FileName;
            }
        }

        private void buttonBrowseFW_Click(object sender, EventArgs e)
        {
            Browse(textBoxPathFW);
        }

        private void buttonBrowsePAL_Click(object sender, EventArgs e)
        {
            Browse(textBoxPathPAL);
        }

        private void buttonDownFW_Click(object sender, EventArgs e)
        {
            Download(textBoxPathFW.Text, "Drive FW Download", false);
        }

        private void buttonDownPAL_Click(object sender, EventArgs e)
        {
            Download(textBoxPathPAL.Text, "PAL Download", true);
        }

        private void Download(string path, string caption, bool pal)
        {
            if (!File.Exists(path))
            {
                MessageBox.Show("Invalid path " + path, caption);
                return;
            }
            // The file is checked before the connection, so a bad path is reported even while
            // disconnected.
            if ((ConnectData == null) || (ConnectData.Handle == 0))
            {
                MessageBox.Show("Invalid connection handler", caption);
                return;
            }

            // Stored before the call so that any callback raised for this download already finds
            // its caption.
            title = caption;
            bool started;
            try
            {
                // The pal flag picks the PAL or the firmware entry point. Both take the axis
                // reference of the current single axis and the same three callbacks.
                if (pal)
                    started = MMCConnection.DownloadDrivePALFile(ConnectData.Handle, ConnectData.SingleAxis.AxisReference, path, OnStart, OnProgress, OnFinish);
                else
                    started = MMCConnection.DownloadDriveFirmwareFile(ConnectData.Handle, ConnectData.SingleAxis.AxisReference, path, OnStart, OnProgress, OnFinish);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // A false return without an exception gets its own message, separate from library
            // exceptions.
            if (!started)
                MessageBox.Show(caption + " can not be started", caption);
        }

        void OnStart(int handle, LoadType type)
        {
            ConnectData.ToOutput(title + " started!");
            iterator = 0;
        }

        void OnProgress(int comHandle, LoadType type, uint dataSize, Stage stage)
        {
            ConnectData.ToOutput(string.Format("{0}: stage - {1} {2}", title, stage, dataSize));
            // Pumps pending window messages between progress reports so the form can repaint while
            // the download runs.
            Application.DoEvents();
        }

        void OnFinish(int comHandle, LoadType type, Error error)
        {
            // Any error other than ec_OK is printed with the error value and leaves iterator
            // unchanged.
            if (error != Error.ec_OK)
                ConnectData.ToOutput(string.Format("{0} Failed: {1}", title, error));
            else
            {
                ConnectData.ToOutput(string.Format("{0} OK: {1}", title, iterator));
                iterator++;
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPathFW = new System.Windows.Forms.TextBox();
            this.buttonBrowseFW = new System.Windows.Forms.Button();
            this.buttonDownFW = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPathPAL = new System.Windows.Forms.TextBox();
            this.buttonBrowsePAL = new System.Windows.Forms.Button();
            this.buttonDownPAL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Firmware";
            // 
            // textBoxPathFW
            // 
            this.textBoxPathFW.Location = new System.Drawing.Point(58, 16);
            this.textBoxPathFW.Name = "textBoxPathFW";
            this.textBoxPathFW.Size = new System.Drawing.Size(453, 20);
            this.textBoxPathFW.TabIndex = 1;
            // 
            // buttonBrowseFW
            // 
            this.buttonBrowseFW.Location = new System.Drawing.Point(517, 14);
            this.buttonBrowseFW.Name = "buttonBrowseFW";
            this.buttonBrowseFW.Size = new System.Drawing.Size(29, 23);
            this.buttonBrowseFW.TabIndex = 2;
            this.buttonBrowseFW.Text = "...";
            this.buttonBrowseFW.UseVisualStyleBackColor = true;
            this.buttonBrowseFW.Click += new System.EventHandler(this.buttonBrowseFW_Click);
            // 
            // buttonDownFW
            // 
            this.buttonDownFW.Location = new System.Drawing.Point(552, 13);
            this.buttonDownFW.Name = "buttonDownFW";
            this.buttonDownFW.Size = new System.Drawing.Size(75, 23);
            this.buttonDownFW.TabIndex = 3;
            this.buttonDownFW.Text = "Download";
            this.buttonDownFW.UseVisualStyleBackColor = true;
            this.buttonDownFW.Click += new System.EventHandler(this.buttonDownFW_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "PAL";
            // 
            // textBoxPathPAL
            // 
            this.textBoxPathPAL.Location = new System.Drawing.Point(58, 51);
            this.textBoxPathPAL.Name = "textBoxPathPAL";
            this.textBoxPathPAL.Size = new System.Drawing.Size(453, 20);
            this.textBoxPathPAL.TabIndex = 5;
            // 
            // buttonBrowsePAL
            // 
            this.buttonBrowsePAL.Location = new System.Drawing.Point(517, 49);
            this.buttonBrowsePAL.Name = "buttonBrowsePAL";
            this.buttonBrowsePAL.Size = new System.Drawing.Size(29, 23);
            this.buttonBrowsePAL.TabIndex = 6;
            this.buttonBrowsePAL.Text = "...";
            this.buttonBrowsePAL.UseVisualStyleBackColor = true;
            this.buttonBrowsePAL.Click += new System.EventHandler(this.buttonBrowsePAL_Click);
            // 
            // buttonDownPAL
            // 
            this.buttonDownPAL.Location = new System.Drawing.Point(552, 48);
            this.buttonDownPAL.Name = "buttonDownPAL";
            this.buttonDownPAL.Size = new System.Drawing.Size(75, 23);
            this.buttonDownPAL.TabIndex = 7;
            this.buttonDownPAL.Text = "Download";
            this.buttonDownPAL.UseVisualStyleBackColor = true;
            this.buttonDownPAL.Click += new System.EventHandler(this.buttonDownPAL_Click);
            // 
            // DriveFWPAL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.buttonDownPAL);
            this.Controls.Add(this.buttonBrowsePAL);
            this.Controls.Add(this.textBoxPathPAL);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonDownFW);
            this.Controls.Add(this.buttonBrowseFW);
            this.Controls.Add(this.textBoxPathFW);
            this.Controls.Add(this.label1);
            this.Name = "DriveFWPAL";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
