/*
 * Drives a device-side transfer panel: it sends a firmware file, or sends and fetches a set of
 * user files, over the connection handle held in the shared ConnectivityData. Init must run first,
 * because every transfer button checks that ConnectData is set and has a nonzero Handle. Each
 * button click hands the transfer to MMCConnection together with three callbacks: start, progress
 * and finish. Those callbacks write status lines through ConnectData.ToOutput. The stopper and
 * files fields link a user-file click to its later OnUFFinish report.
 */
using System;
using System.Windows.Forms;
using System.IO;
using GMAS_Lib_test;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace MMCLibDotNET_Test_2010
{
    public partial class DownloadControl : UserControl, IParentPanel
    {
        /// <summary>
        /// Set only by Init and returned unchanged by GetPanel, so it is null until Init runs.
        /// </summary>
        private Panel mainPanel;
        private ConnectivityData connectData;

        public DownloadControl()
        {
            InitializeComponent();
        }

        public Panel GetPanel()
        {
            return mainPanel;
        }

        public ConnectivityData ConnectData
        {
            get { return connectData; }
            set { connectData = value; }
        }

        /// <summary>
        /// Stores the shared connection data and the host panel; the firmware and user-file buttons
        /// refuse to run until data holds a nonzero handle.
        /// </summary>
        public void Init(ConnectivityData data, Panel pnl)
        {
            ConnectData = data;
            mainPanel = pnl;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Firmware (*.gms)|*.gms|All Files (*.*)|*.*";

                if (ofd.ShowDialog() != DialogResult.OK)
                    return;

                textBoxPath.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// The file path is checked before the connection, so a bad path is reported even when no
        /// connection exists.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (!File.Exists(textBoxPath.Text))
            {
                MessageBox.Show("Invalid path " + textBoxPath.Text, "FW Download");
                return;
            }
            if ((ConnectData == null) || (ConnectData.Handle == 0))
            {
                MessageBox.Show("Invalid connection handler", "FW Download");
                return;
            }

            // A false return means the transfer never began, so none of the three callbacks should
            // be expected to report it.
            if (!MMCConnection.DownloadFirmwareFile(ConnectData.Handle, textBoxPath.Text, OnStart, OnProgress, OnFinish))
                MessageBox.Show("Download Firmware can not be started", "FW Download");
        }

        /// <summary>
        /// Reset to 0 by OnStart and raised only on an error-free finish, so it counts the
        /// successful finishes since the last start.
        /// </summary>
        int iterator;

        void OnStart (int handle, LoadType type)
        {
            ConnectData.ToOutput("FW Download started!");           
            iterator = 0;
        }

        void OnProgress(int comHandle, LoadType type, uint dataSize, Stage stage)
        {
            ConnectData.ToOutput(string.Format("FW Download: stage - {0} {1}",stage,dataSize));
            // Pumps pending window messages so the output list can repaint while progress
            // callbacks keep arriving.
            Application.DoEvents();            
        }

        void OnFinish(int comHandle, LoadType type, Error error)
        {
            if (error != Error.ec_OK)
                ConnectData.ToOutput(string.Format("FW Download Failed: {0}", error));
            else
            {
                ConnectData.ToOutput(string.Format("FW Download OK: {0}", iterator));                
                iterator++;
            }           
        }

        /// <summary>
        /// Created fresh on each user-file click and read by OnUFFinish to report the elapsed
        /// milliseconds of that transfer.
        /// </summary>
        Stopper stopper;

        private void buttonDownloadUF_Click(object sender, EventArgs e)
        {
            if ((ConnectData == null) || (ConnectData.Handle == 0))
            {
                MessageBox.Show("Invalid connection handler", "UF Transfer");
                return;
            }

            stopper = new Stopper(true);

            // download single file
            if (File.Exists(textBoxDirUF.Text))
            {
                // Cleared so that OnUFFinish prints no per-file list for a single-file download.
                files = null;
                if (!MMCConnection.DownloadUserFile(ConnectData.Handle, textBoxDirUF.Text, OnUFStart, OnUFProgress, OnUFFinish))
                {
                    MessageBox.Show("Download User File can not be started", "UF Transfer");
                }                
                return;
            }
            // download files stored in listFiles
            if (!Directory.Exists(textBoxDirUF.Text))
            {
                MessageBox.Show("Invalid root "+textBoxDirUF.Text);
                return;
            }

               

            // Each name in listFiles becomes one entry, relative to the root directory typed in
            // textBoxDirUF.
            files = new UserFileTransferDictionary();

            foreach (var obj in listFiles.Items)
            {
                files.AddFileAsName(obj as string);
            }

            if (!MMCConnection.DownloadUserFiles(ConnectData.Handle, textBoxDirUF.Text, files, 
                                                 OnUFStart, OnUFProgress, OnUFFinish))
            {
                MessageBox.Show("Download User Files can not be started", "UF Transfer");
                return;
            }
                       
        }
        /// <summary>
        /// Holds the dictionary of the most recent multi-file download or upload; OnUFFinish prints
        /// its key/value pairs once the transfer ends.
        /// </summary>
        UserFileTransferDictionary files;


        void OnUFFinish(int comhandle, LoadType type, Error error)
        {
            ConnectData.ToOutput(string.Format("UF Transfer : {0} ; Elapsed : {1} ms", error, stopper.StopEx()));
            if (files != null)
            {
                foreach (var pair in files)
                {
                    ConnectData.ToOutput(string.Format("File {0} - {1}", pair.Key, pair.Value));    
                }
                
            }
        }

        void OnUFProgress(int comhandle, LoadType type, uint dataSize, Stage stage)
        {
            ConnectData.ToOutput(string.Format("UF Transfer: stage - {0} {1}", stage, dataSize));            
        }

        void OnUFStart(int handle, LoadType type)
        {
            ConnectData.ToOutput("UF Transfer started!");                        
        }

        /// <summary>
        /// Unlike a download, an upload needs a directory, so the directory check comes first and
        /// there is no single-file case.
        /// </summary>
        private void buttonUploadUF_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(textBoxDirUF.Text))
            {
                MessageBox.Show("Invalid root " + textBoxDirUF.Text);
                return;
            }
            if ((ConnectData == null) || (ConnectData.Handle == 0))
            {
                MessageBox.Show("Invalid connection handler", "UF Transfer");
                return;
            }

            stopper = new Stopper(true);

            files = new UserFileTransferDictionary();

            foreach (var obj in listFiles.Items)
            {
                files.AddFileAsName(obj as string);
            }

            if (!MMCConnection.UploadUserFiles(ConnectData.Handle, textBoxDirUF.Text, files,
                                                 OnUFStart, OnUFProgress, OnUFFinish))
            {
                MessageBox.Show("Upload User Files can not be started", "UF Transfer");                
            }
        }

    }
}
