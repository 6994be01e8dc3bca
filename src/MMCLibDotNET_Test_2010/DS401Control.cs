/*
 * A panel for reading and writing the 8-bit digital I/O objects of the selected single axis over
 * SDO. Init stores the shared connection data, subscribes to its change event and runs the handler
 * once. As a result, the three buttons are enabled only while the data is valid and a single axis
 * is selected. Each button parses its text boxes, makes one SDO transfer, and reports either the
 * result through ToOutput or the MMC exception in a message box.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class DS401Control : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private Label lblSubindex;
        private TextBox tbSubindex;
        private Button btnReadInputs;
        private Button btnReadOutputs;
        private Label lblValue;
        private TextBox tbValue;
        private Button btnWriteOutputs;
        private System.ComponentModel.IContainer components = null;

        // CANopen DS401 objects: 8-bit digital inputs and outputs
        private const ushort ReadInput8Bit = 0x6000;
        private const ushort WriteOutput8Bit = 0x6200;

        public DS401Control()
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
            // The event fires only on later changes, so the handler runs once now. Without this
            // call the buttons keep their designer state until the first change.
            ConnectData_OnDataChange();
        }

        private void ConnectData_OnDataChange()
        {
            // The click handlers use SingleAxis without a null check, so this gate is what keeps
            // them from running when no axis is selected.
            bool enable = ConnectData.IsValid && ConnectData.SingleAxis != null;
            btnReadInputs.Enabled = enable;
            btnReadOutputs.Enabled = enable;
            btnWriteOutputs.Enabled = enable;
        }

        // uploads one subindex of the DS401 object and writes it to the output
        private void ReadObject(ushort index, string what)
        {
            byte subIndex;
            // byte.TryParse accepts only 0 to 255, so text such as 256, -1 or an empty box is
            // rejected before any transfer.
            if (!byte.TryParse(tbSubindex.Text, out subIndex))
            {
                MessageBox.Show("Invalid Value");
                return;
            }
            byte value;
            try
            {
                ConnectData.SingleAxis.UploadSDO(index, subIndex, out value, 500);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // For example, reading inputs at subindex 1 with a returned value of 37 prints DS401
            // Inputs 0x6000:1 = 37.
            ConnectData.ToOutput(string.Format("DS401 {0} 0x{1:X4}:{2} = {3}", what, index, subIndex, value));
        }

        private void btnReadInputs_Click(object sender, EventArgs e)
        {
            ReadObject(ReadInput8Bit, "Inputs");
        }

        private void btnReadOutputs_Click(object sender, EventArgs e)
        {
            // This reads the same object the write button targets, so a written value can be
            // checked by reading it back.
            ReadObject(WriteOutput8Bit, "Outputs");
        }

        private void btnWriteOutputs_Click(object sender, EventArgs e)
        {
            byte subIndex, value;
            // The || stops at the first failed parse, so a bad subindex reports Invalid Value
            // without the value box being parsed at all.
            if (!byte.TryParse(tbSubindex.Text, out subIndex) || !byte.TryParse(tbValue.Text, out value))
            {
                MessageBox.Show("Invalid Value");
                return;
            }
            try
            {
                ConnectData.SingleAxis.DownloadSDO(WriteOutput8Bit, subIndex, value, 500);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput(string.Format("DS401 Outputs 0x{0:X4}:{1} written: {2}", WriteOutput8Bit, subIndex, value));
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
            this.lblSubindex = new System.Windows.Forms.Label();
            this.tbSubindex = new System.Windows.Forms.TextBox();
            this.btnReadInputs = new System.Windows.Forms.Button();
            this.btnReadOutputs = new System.Windows.Forms.Button();
            this.lblValue = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.btnWriteOutputs = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSubindex
            // 
            this.lblSubindex.AutoSize = true;
            this.lblSubindex.Location = new System.Drawing.Point(9, 22);
            this.lblSubindex.Name = "lblSubindex";
            this.lblSubindex.Size = new System.Drawing.Size(51, 13);
            this.lblSubindex.TabIndex = 0;
            this.lblSubindex.Text = "Subindex";
            // 
            // tbSubindex
            // 
            this.tbSubindex.Location = new System.Drawing.Point(75, 19);
            this.tbSubindex.Name = "tbSubindex";
            this.tbSubindex.Size = new System.Drawing.Size(50, 20);
            this.tbSubindex.TabIndex = 1;
            // 
            // btnReadInputs
            // 
            this.btnReadInputs.BackColor = System.Drawing.Color.White;
            this.btnReadInputs.Location = new System.Drawing.Point(140, 17);
            this.btnReadInputs.Name = "btnReadInputs";
            this.btnReadInputs.Size = new System.Drawing.Size(90, 23);
            this.btnReadInputs.TabIndex = 2;
            this.btnReadInputs.Text = "Read Inputs";
            this.btnReadInputs.UseVisualStyleBackColor = false;
            this.btnReadInputs.Click += new System.EventHandler(this.btnReadInputs_Click);
            // 
            // btnReadOutputs
            // 
            this.btnReadOutputs.BackColor = System.Drawing.Color.White;
            this.btnReadOutputs.Location = new System.Drawing.Point(240, 17);
            this.btnReadOutputs.Name = "btnReadOutputs";
            this.btnReadOutputs.Size = new System.Drawing.Size(90, 23);
            this.btnReadOutputs.TabIndex = 3;
            this.btnReadOutputs.Text = "Read Outputs";
            this.btnReadOutputs.UseVisualStyleBackColor = false;
            this.btnReadOutputs.Click += new System.EventHandler(this.btnReadOutputs_Click);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(9, 64);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(34, 13);
            this.lblValue.TabIndex = 4;
            this.lblValue.Text = "Value";
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(75, 61);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(50, 20);
            this.tbValue.TabIndex = 5;
            // 
            // btnWriteOutputs
            // 
            this.btnWriteOutputs.BackColor = System.Drawing.Color.White;
            this.btnWriteOutputs.Location = new System.Drawing.Point(140, 59);
            this.btnWriteOutputs.Name = "btnWriteOutputs";
            this.btnWriteOutputs.Size = new System.Drawing.Size(90, 23);
            this.btnWriteOutputs.TabIndex = 6;
            this.btnWriteOutputs.Text = "Write Outputs";
            this.btnWriteOutputs.UseVisualStyleBackColor = false;
            this.btnWriteOutputs.Click += new System.EventHandler(this.btnWriteOutputs_Click);
            // 
            // DS401Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnWriteOutputs);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.btnReadOutputs);
            this.Controls.Add(this.btnReadInputs);
            this.Controls.Add(this.tbSubindex);
            this.Controls.Add(this.lblSubindex);
            this.Name = "DS401Control";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
