namespace MMCLibDotNET_Test_2010
{
    partial class DownloadControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listFiles = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDirUF = new System.Windows.Forms.TextBox();
            this.buttonDownloadUF = new System.Windows.Forms.Button();
            this.buttonUploadUF = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(552, 13);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(75, 23);
            this.buttonDown.TabIndex = 0;
            this.buttonDown.Text = "Download";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(517, 14);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(29, 23);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(58, 16);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(453, 20);
            this.textBoxPath.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Firmware";
            // 
            // listFiles
            // 
            this.listFiles.FormattingEnabled = true;
            this.listFiles.Items.AddRange(new object[] {
            "ErTBL_0.txt",
            "ErTBL_1.txt",
            "ErTBL_2.txt",
            "ErTBL_3.txt",
            "ErTBL_4.txt",
            "ErTBL_5.txt"});
            this.listFiles.Location = new System.Drawing.Point(391, 51);
            this.listFiles.Name = "listFiles";
            this.listFiles.Size = new System.Drawing.Size(120, 43);
            this.listFiles.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Files Dir";
            // 
            // textBoxDirUF
            // 
            this.textBoxDirUF.Location = new System.Drawing.Point(58, 51);
            this.textBoxDirUF.Name = "textBoxDirUF";
            this.textBoxDirUF.Size = new System.Drawing.Size(327, 20);
            this.textBoxDirUF.TabIndex = 6;
            this.textBoxDirUF.Text = "C:\\Temp";
            // 
            // buttonDownloadUF
            // 
            this.buttonDownloadUF.Location = new System.Drawing.Point(552, 51);
            this.buttonDownloadUF.Name = "buttonDownloadUF";
            this.buttonDownloadUF.Size = new System.Drawing.Size(75, 23);
            this.buttonDownloadUF.TabIndex = 7;
            this.buttonDownloadUF.Text = "Download";
            this.buttonDownloadUF.UseVisualStyleBackColor = true;
            this.buttonDownloadUF.Click += new System.EventHandler(this.buttonDownloadUF_Click);
            // 
            // buttonUploadUF
            // 
            this.buttonUploadUF.Location = new System.Drawing.Point(552, 80);
            this.buttonUploadUF.Name = "buttonUploadUF";
            this.buttonUploadUF.Size = new System.Drawing.Size(75, 23);
            this.buttonUploadUF.TabIndex = 8;
            this.buttonUploadUF.Text = "Upload";
            this.buttonUploadUF.UseVisualStyleBackColor = true;
            this.buttonUploadUF.Click += new System.EventHandler(this.buttonUploadUF_Click);
            // 
            // DownloadControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.buttonUploadUF);
            this.Controls.Add(this.buttonDownloadUF);
            this.Controls.Add(this.textBoxDirUF);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listFiles);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.buttonDown);
            this.Name = "DownloadControl";
            this.Size = new System.Drawing.Size(642, 110);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listFiles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxDirUF;
        private System.Windows.Forms.Button buttonDownloadUF;
        private System.Windows.Forms.Button buttonUploadUF;
    }
}
