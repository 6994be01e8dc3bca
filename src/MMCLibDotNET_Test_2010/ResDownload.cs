/*
 * Provides a page for sending a resource XML file and an ECAT configuration file to the
 * controller, and for restarting it, through MMCConnection and the handle held in a shared
 * ConnectivityData. Init must run first: it sets ConnectData, which subscribes to OnDataChange,
 * records the host panel and refreshes the buttons once. After that every data change re-runs that
 * refresh, so the Download buttons follow whether the handle is non-zero. Each download reports
 * through start, progress and finish callbacks that write to ConnectData.ToOutput and share the
 * iterator counter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using System.IO;
using System.Threading;
using GMAS_Lib_test;

namespace MMCLibDotNET_Test_2010
{
    /// <summary>
    /// Implements IParentPanel so the main form can ask it for its host panel and swap it in and
    /// out of that panel.
    /// </summary>
    public class ResDownload : System.Windows.Forms.UserControl, IParentPanel
    {
        private System.Windows.Forms.Panel mainPanel;
        private ConnectivityData connectData;
        /// <summary>
        /// Counter shared by both download kinds: either start callback resets it to 0, and each
        /// successful finish prints it and then adds 1.
        /// </summary>
        private int iterator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPathRes;
        private System.Windows.Forms.Button buttonBrowseRes;
        private System.Windows.Forms.Button buttonDownRes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPathCfg;
        private System.Windows.Forms.Button buttonBrowseCfg;
        private System.Windows.Forms.Button buttonDownCfg;
        private System.Windows.Forms.Button buttonRestart;
        private System.ComponentModel.Container components = null;

        public ResDownload()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Returns the panel passed to Init; it is null before Init, and the main form's selection
        /// handler then leaves the page unshown.
        /// </summary>
        public System.Windows.Forms.Panel GetPanel()
        {
            return mainPanel;
        }

        #region IParentPanel Members

        public ConnectivityData ConnectData
        {
            get
            {
                return connectData;
            }
            // Unsubscribes from the old instance before replacing it, so a replaced
            // ConnectivityData stops driving these buttons, and assigning the same instance again
            // does not subscribe twice.
            set
            {
                if (connectData != null)
                {
                    connectData.OnDataChange -= connectData_OnDataChange;
                }
                connectData = value;
                if (connectData != null)
                {
                    connectData.OnDataChange += connectData_OnDataChange;
                }
            }
        }

        /// <summary>
        /// A handle of 0 counts as not connected. The resource button depends only on the handle.
        /// When IsCANInternal is true the whole config row is disabled whatever the handle is.
        /// </summary>
        void connectData_OnDataChange()
        {
            if (connectData != null)
            {
                buttonDownRes.Enabled = connectData.Handle != 0;

                if (connectData.IsCANInternal)
                {
                    textBoxPathCfg.Enabled = false;
                    buttonBrowseCfg.Enabled = false;
                    buttonDownCfg.Enabled = false;
                }
                else
                {
                    textBoxPathCfg.Enabled = true;
                    buttonBrowseCfg.Enabled = true;
                    buttonDownCfg.Enabled = connectData.Handle != 0;
                }            
            }
        }

        public void Init(ConnectivityData data, Panel pnl)
        {
            ConnectData = data;
            mainPanel = pnl;
            // Runs the refresh once so the buttons match the current state before any change event
            // fires.
            connectData_OnDataChange();
        }

        #endregion


        private void buttonBrowseRes_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "G-MAS Resource file (MMCResources.xml)|MMCResources.xml";

                // Cancelling the dialog leaves the existing path text as it was.
                if (dlg.ShowDialog() != DialogResult.OK) return;

                textBoxPathRes.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Checks run in order: file exists, then a usable handle. Only then is the download
        /// started; its outcome arrives later through OnFinishRes.
        /// </summary>
        private void buttonDownRes_Click(object sender, EventArgs e)
        {
            if (File.Exists(textBoxPathRes.Text) == false)
            {
                MessageBox.Show("Invalid path " + textBoxPathRes.Text, "Resource Download");
                return;
            }

            if (ConnectData == null || ConnectData.Handle == 0)
            {
                MessageBox.Show("Invalid connection handler", "Resource Download");
                return;
            }

            // A false return means the download never began, so none of the callbacks will report
            // on it.
            if (MMCConnection.DownloadResouceFile(ConnectData.Handle, textBoxPathRes.Text, OnStartRes, OnProgressRes, OnFinishRes) == false)
            {
                MessageBox.Show("Download Resouce File can not be started", "Resources Download");
                return;
            }
        }

        private void OnStartRes(int handle, LoadType type)
        {
            ConnectData.ToOutput("Resource Download started!");
            iterator = 0;
        }

        private void OnProgressRes(int comHandle, LoadType type, uint dataSize, Stage stage)
        {
            ConnectData.ToOutput(string.Format("Resource Download: stage - {0} {1}", stage, dataSize));
            // Processes pending window messages so the output list and the form stay responsive
            // while the download reports progress.
            System.Windows.Forms.Application.DoEvents();
        }

        private void OnFinishRes(int comHandle, LoadType type, Error error)
        {
            if (error != Error.ec_OK)
            {
                ConnectData.ToOutput(string.Format("Resource Download Failed: {0}", error));
            }
            else
            {
                // Example: after a start sets iterator to 0, the first successful finish prints
                // "OK: 0" and leaves iterator at 1.
                ConnectData.ToOutput(string.Format("Resource Download OK: {0}", iterator));
                iterator++;
            }
        }

        private void buttonBrowseCfg_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "G-MAS ECAT configuration file (Cfg.xml)|Cfg.xml";

                if (dlg.ShowDialog() != DialogResult.OK) return;

                textBoxPathCfg.Text = dlg.FileName;
            }
        }

        private void buttonDownCfg_Click(object sender, EventArgs e)
        {
            if (File.Exists(textBoxPathCfg.Text) == false)
            {
                MessageBox.Show("Invalid path " + textBoxPathCfg.Text, "Config Download");
                return;
            }

            if (ConnectData == null || ConnectData.Handle == 0)
            {
                MessageBox.Show("Invalid connection handler", "Config Download");
                return;
            }

            if (MMCConnection.DownloadECATConfigFile(ConnectData.Handle, textBoxPathCfg.Text, OnStartCfg, OnProgressCfg, OnFinishCfg) == false)
            {
                MessageBox.Show("Download ECAT ConfigFile can not be started", "Config Download");
                return;
            }
        }

        private void OnStartCfg(int handle, LoadType type)
        {
            ConnectData.ToOutput("Config Download started!");
            iterator = 0;
        }

        private void OnProgressCfg(int comHandle, LoadType type, uint dataSize, Stage stage)
        {
            ConnectData.ToOutput(string.Format("ECAT ConfigFile Download: stage - {0} {1}", stage, dataSize));
            System.Windows.Forms.Application.DoEvents();
        }

        private void OnFinishCfg(int comHandle, LoadType type, Error error)
        {
            if (error != Error.ec_OK)
            {
                ConnectData.ToOutput(string.Format("Config Download Failed: {0}", error));
            }
            else
            {
                ConnectData.ToOutput(string.Format("Config Download OK: {0}", iterator));
                iterator++;
            }
        }

        /// <summary>
        /// Resets the controller, blocks the UI thread for 1000 ms, closes the connection, then
        /// sets Handle to 0 so later download or restart clicks show the invalid-handler message
        /// until a new connection is made.
        /// </summary>
        private void buttonRestart_Click(object sender, EventArgs e)
        {
            if (ConnectData == null || ConnectData.Handle == 0)
            {
                MessageBox.Show("Invalid connection handler", "Restart G-MAS");
                return;
            }

            ConnectData.ToOutput("Restart G-MAS");
            MMCConnection.ResetControl(ConnectData.Handle);
            Thread.Sleep(1000);
            MMCConnection.CloseConnection(ConnectData.Handle);
            ConnectData.Handle = 0;
            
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
        /// Lays out two rows, resource at y 12 and config at y 44, each with a label, a path box, a
        /// browse button and a Download button, plus Restart below them. No button starts disabled
        /// here; Init's refresh sets their state.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPathRes = new System.Windows.Forms.TextBox();
            this.buttonBrowseRes = new System.Windows.Forms.Button();
            this.buttonDownRes = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPathCfg = new System.Windows.Forms.TextBox();
            this.buttonBrowseCfg = new System.Windows.Forms.Button();
            this.buttonDownCfg = new System.Windows.Forms.Button();
            this.buttonRestart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Resource";
            // 
            // textBoxPathRes
            // 
            this.textBoxPathRes.Location = new System.Drawing.Point(83, 12);
            this.textBoxPathRes.Name = "textBoxPathRes";
            this.textBoxPathRes.Size = new System.Drawing.Size(434, 20);
            this.textBoxPathRes.TabIndex = 6;
            // 
            // buttonBrowseRes
            // 
            this.buttonBrowseRes.Location = new System.Drawing.Point(523, 10);
            this.buttonBrowseRes.Name = "buttonBrowseRes";
            this.buttonBrowseRes.Size = new System.Drawing.Size(29, 23);
            this.buttonBrowseRes.TabIndex = 5;
            this.buttonBrowseRes.Text = "...";
            this.buttonBrowseRes.UseVisualStyleBackColor = true;
            this.buttonBrowseRes.Click += new System.EventHandler(this.buttonBrowseRes_Click);
            // 
            // buttonDownRes
            // 
            this.buttonDownRes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDownRes.Location = new System.Drawing.Point(558, 9);
            this.buttonDownRes.Name = "buttonDownRes";
            this.buttonDownRes.Size = new System.Drawing.Size(75, 23);
            this.buttonDownRes.TabIndex = 4;
            this.buttonDownRes.Text = "Download";
            this.buttonDownRes.UseVisualStyleBackColor = true;
            this.buttonDownRes.Click += new System.EventHandler(this.buttonDownRes_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(9, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "ECAT Config";
            // 
            // textBoxPathCfg
            // 
            this.textBoxPathCfg.Location = new System.Drawing.Point(83, 44);
            this.textBoxPathCfg.Name = "textBoxPathCfg";
            this.textBoxPathCfg.Size = new System.Drawing.Size(434, 20);
            this.textBoxPathCfg.TabIndex = 10;
            // 
            // buttonBrowseCfg
            // 
            this.buttonBrowseCfg.Location = new System.Drawing.Point(523, 42);
            this.buttonBrowseCfg.Name = "buttonBrowseCfg";
            this.buttonBrowseCfg.Size = new System.Drawing.Size(29, 26);
            this.buttonBrowseCfg.TabIndex = 9;
            this.buttonBrowseCfg.Text = "...";
            this.buttonBrowseCfg.UseVisualStyleBackColor = true;
            this.buttonBrowseCfg.Click += new System.EventHandler(this.buttonBrowseCfg_Click);
            // 
            // buttonDownCfg
            // 
            this.buttonDownCfg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDownCfg.Location = new System.Drawing.Point(558, 41);
            this.buttonDownCfg.Name = "buttonDownCfg";
            this.buttonDownCfg.Size = new System.Drawing.Size(75, 26);
            this.buttonDownCfg.TabIndex = 8;
            this.buttonDownCfg.Text = "Download";
            this.buttonDownCfg.UseVisualStyleBackColor = true;
            this.buttonDownCfg.Click += new System.EventHandler(this.buttonDownCfg_Click);
            // 
            // buttonRestart
            // 
            this.buttonRestart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonRestart.Location = new System.Drawing.Point(558, 73);
            this.buttonRestart.Name = "buttonRestart";
            this.buttonRestart.Size = new System.Drawing.Size(75, 26);
            this.buttonRestart.TabIndex = 12;
            this.buttonRestart.Text = "Restart";
            this.buttonRestart.UseVisualStyleBackColor = true;
            this.buttonRestart.Click += new System.EventHandler(this.buttonRestart_Click);
            // 
            // ResDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.buttonRestart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPathCfg);
            this.Controls.Add(this.buttonBrowseCfg);
            this.Controls.Add(this.buttonDownCfg);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxPathRes);
            this.Controls.Add(this.buttonBrowseRes);
            this.Controls.Add(this.buttonDownRes);
            this.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Name = "ResDownload";
            this.Size = new System.Drawing.Size(642, 110);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
