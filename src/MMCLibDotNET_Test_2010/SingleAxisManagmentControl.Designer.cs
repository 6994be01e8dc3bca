namespace GMAS_Lib_test
{
    partial class SingleAxisManagmentControl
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
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.Panel();
            this.btnGenPDOWrite = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnUploadSDO = new System.Windows.Forms.Button();
            this.btnSDODown = new System.Windows.Forms.Button();
            this.btnGenPDORead = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblBufMode = new System.Windows.Forms.Label();
            this.cmbBuffMode = new System.Windows.Forms.ComboBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.cmbDir = new System.Windows.Forms.ComboBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.tbVelocity = new System.Windows.Forms.TextBox();
            this.lblVel = new System.Windows.Forms.Label();
            this.tbJerk = new System.Windows.Forms.TextBox();
            this.tbDec = new System.Windows.Forms.TextBox();
            this.tbAcc = new System.Windows.Forms.TextBox();
            this.lblJerk = new System.Windows.Forms.Label();
            this.lblDec = new System.Windows.Forms.Label();
            this.lblAcc = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMotionEventOFF = new System.Windows.Forms.Button();
            this.btnMotionEventON = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSetDefParam = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnMotionEventOFF);
            this.groupBox1.Controls.Add(this.btnMotionEventON);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 107);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "SingleAxis Managment";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "SingleAxis Managment";
            // 
            // groupBox3
            // 
            this.groupBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox3.Controls.Add(this.btnSetDefParam);
            this.groupBox3.Controls.Add(this.btnGenPDOWrite);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.btnUploadSDO);
            this.groupBox3.Controls.Add(this.btnSDODown);
            this.groupBox3.Controls.Add(this.btnGenPDORead);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.lblBufMode);
            this.groupBox3.Controls.Add(this.cmbBuffMode);
            this.groupBox3.Controls.Add(this.btnSet);
            this.groupBox3.Controls.Add(this.cmbDir);
            this.groupBox3.Controls.Add(this.lblDir);
            this.groupBox3.Controls.Add(this.tbVelocity);
            this.groupBox3.Controls.Add(this.lblVel);
            this.groupBox3.Controls.Add(this.tbJerk);
            this.groupBox3.Controls.Add(this.tbDec);
            this.groupBox3.Controls.Add(this.tbAcc);
            this.groupBox3.Controls.Add(this.lblJerk);
            this.groupBox3.Controls.Add(this.lblDec);
            this.groupBox3.Controls.Add(this.lblAcc);
            this.groupBox3.Location = new System.Drawing.Point(128, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(502, 88);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.Text = "SingleAxis Moving Params";
            // 
            // btnGenPDOWrite
            // 
            this.btnGenPDOWrite.Location = new System.Drawing.Point(450, 12);
            this.btnGenPDOWrite.Name = "btnGenPDOWrite";
            this.btnGenPDOWrite.Size = new System.Drawing.Size(45, 23);
            this.btnGenPDOWrite.TabIndex = 18;
            this.btnGenPDOWrite.Text = "Write";
            this.btnGenPDOWrite.UseVisualStyleBackColor = true;
            this.btnGenPDOWrite.Click += new System.EventHandler(this.btnGenPDOWrite_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(343, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Gen.PDO";
            // 
            // btnUploadSDO
            // 
            this.btnUploadSDO.Location = new System.Drawing.Point(341, 62);
            this.btnUploadSDO.Name = "btnUploadSDO";
            this.btnUploadSDO.Size = new System.Drawing.Size(90, 23);
            this.btnUploadSDO.TabIndex = 16;
            this.btnUploadSDO.Text = "Upload SDO";
            this.btnUploadSDO.UseVisualStyleBackColor = true;
            this.btnUploadSDO.Click += new System.EventHandler(this.btnUploadSDO_Click);
            // 
            // btnSDODown
            // 
            this.btnSDODown.Location = new System.Drawing.Point(340, 36);
            this.btnSDODown.Name = "btnSDODown";
            this.btnSDODown.Size = new System.Drawing.Size(90, 23);
            this.btnSDODown.TabIndex = 15;
            this.btnSDODown.Text = "Download SDO";
            this.btnSDODown.UseVisualStyleBackColor = true;
            this.btnSDODown.Click += new System.EventHandler(this.btnSDODown_Click);
            // 
            // btnGenPDORead
            // 
            this.btnGenPDORead.Location = new System.Drawing.Point(402, 12);
            this.btnGenPDORead.Name = "btnGenPDORead";
            this.btnGenPDORead.Size = new System.Drawing.Size(45, 23);
            this.btnGenPDORead.TabIndex = 14;
            this.btnGenPDORead.Text = "Read";
            this.btnGenPDORead.UseVisualStyleBackColor = true;
            this.btnGenPDORead.Click += new System.EventHandler(this.btnGenPDORead_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "SingleAxis Moving Params";
            // 
            // lblBufMode
            // 
            this.lblBufMode.AutoSize = true;
            this.lblBufMode.Location = new System.Drawing.Point(147, 65);
            this.lblBufMode.Name = "lblBufMode";
            this.lblBufMode.Size = new System.Drawing.Size(59, 13);
            this.lblBufMode.TabIndex = 12;
            this.lblBufMode.Text = "Buff. Mode";
            // 
            // cmbBuffMode
            // 
            this.cmbBuffMode.FormattingEnabled = true;
            this.cmbBuffMode.Location = new System.Drawing.Point(215, 62);
            this.cmbBuffMode.Name = "cmbBuffMode";
            this.cmbBuffMode.Size = new System.Drawing.Size(121, 21);
            this.cmbBuffMode.TabIndex = 11;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(286, 16);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(50, 23);
            this.btnSet.TabIndex = 10;
            this.btnSet.Text = "Set ";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // cmbDir
            // 
            this.cmbDir.FormattingEnabled = true;
            this.cmbDir.Location = new System.Drawing.Point(215, 41);
            this.cmbDir.Name = "cmbDir";
            this.cmbDir.Size = new System.Drawing.Size(121, 21);
            this.cmbDir.TabIndex = 9;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(147, 42);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(49, 13);
            this.lblDir.TabIndex = 8;
            this.lblDir.Text = "Direction";
            // 
            // tbVelocity
            // 
            this.tbVelocity.Location = new System.Drawing.Point(215, 20);
            this.tbVelocity.Name = "tbVelocity";
            this.tbVelocity.Size = new System.Drawing.Size(60, 20);
            this.tbVelocity.TabIndex = 7;
            // 
            // lblVel
            // 
            this.lblVel.AutoSize = true;
            this.lblVel.Location = new System.Drawing.Point(147, 20);
            this.lblVel.Name = "lblVel";
            this.lblVel.Size = new System.Drawing.Size(44, 13);
            this.lblVel.TabIndex = 6;
            this.lblVel.Text = "Velocity";
            // 
            // tbJerk
            // 
            this.tbJerk.Location = new System.Drawing.Point(77, 61);
            this.tbJerk.Name = "tbJerk";
            this.tbJerk.Size = new System.Drawing.Size(60, 20);
            this.tbJerk.TabIndex = 5;
            // 
            // tbDec
            // 
            this.tbDec.Location = new System.Drawing.Point(77, 40);
            this.tbDec.Name = "tbDec";
            this.tbDec.Size = new System.Drawing.Size(60, 20);
            this.tbDec.TabIndex = 4;
            // 
            // tbAcc
            // 
            this.tbAcc.Location = new System.Drawing.Point(77, 20);
            this.tbAcc.Name = "tbAcc";
            this.tbAcc.Size = new System.Drawing.Size(60, 20);
            this.tbAcc.TabIndex = 3;
            // 
            // lblJerk
            // 
            this.lblJerk.AutoSize = true;
            this.lblJerk.Location = new System.Drawing.Point(7, 61);
            this.lblJerk.Name = "lblJerk";
            this.lblJerk.Size = new System.Drawing.Size(27, 13);
            this.lblJerk.TabIndex = 2;
            this.lblJerk.Text = "Jerk";
            // 
            // lblDec
            // 
            this.lblDec.AutoSize = true;
            this.lblDec.Location = new System.Drawing.Point(7, 40);
            this.lblDec.Name = "lblDec";
            this.lblDec.Size = new System.Drawing.Size(67, 13);
            this.lblDec.TabIndex = 1;
            this.lblDec.Text = "Deceleration";
            // 
            // lblAcc
            // 
            this.lblAcc.AutoSize = true;
            this.lblAcc.Location = new System.Drawing.Point(7, 20);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(66, 13);
            this.lblAcc.TabIndex = 0;
            this.lblAcc.Text = "Acceleration";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(122, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(385, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "NOTE: Motion End Event disabled automatically after Operation Mode Changing";
            // 
            // btnMotionEventOFF
            // 
            this.btnMotionEventOFF.BackColor = System.Drawing.Color.White;
            this.btnMotionEventOFF.Location = new System.Drawing.Point(21, 76);
            this.btnMotionEventOFF.Name = "btnMotionEventOFF";
            this.btnMotionEventOFF.Size = new System.Drawing.Size(75, 23);
            this.btnMotionEventOFF.TabIndex = 1;
            this.btnMotionEventOFF.Text = "Disable";
            this.btnMotionEventOFF.UseVisualStyleBackColor = false;
            this.btnMotionEventOFF.Click += new System.EventHandler(this.btnMotionEventOFF_Click);
            // 
            // btnMotionEventON
            // 
            this.btnMotionEventON.BackColor = System.Drawing.Color.White;
            this.btnMotionEventON.Location = new System.Drawing.Point(21, 50);
            this.btnMotionEventON.Name = "btnMotionEventON";
            this.btnMotionEventON.Size = new System.Drawing.Size(75, 23);
            this.btnMotionEventON.TabIndex = 0;
            this.btnMotionEventON.Text = "Enable";
            this.btnMotionEventON.UseVisualStyleBackColor = false;
            this.btnMotionEventON.Click += new System.EventHandler(this.btnMotionEventON_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(7, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(114, 89);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.Text = "Motion End Event";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Motion End Event";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 0;
            // 
            // btnSetDefParam
            // 
            this.btnSetDefParam.Location = new System.Drawing.Point(436, 40);
            this.btnSetDefParam.Name = "btnSetDefParam";
            this.btnSetDefParam.Size = new System.Drawing.Size(62, 23);
            this.btnSetDefParam.TabIndex = 19;
            this.btnSetDefParam.Text = "DefParam";
            this.btnSetDefParam.UseVisualStyleBackColor = true;
            this.btnSetDefParam.Click += new System.EventHandler(this.btnSetDefParam_Click);
            // 
            // SingleAxisManagmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.groupBox1);
            this.Name = "SingleAxisManagmentControl";
            this.Size = new System.Drawing.Size(636, 107);
            this.Load += new System.EventHandler(this.OnLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.Button btnMotionEventOFF;
        private System.Windows.Forms.Button btnMotionEventON;
        private System.Windows.Forms.Panel groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel groupBox3;
        private System.Windows.Forms.TextBox tbJerk;
        private System.Windows.Forms.TextBox tbDec;
        private System.Windows.Forms.TextBox tbAcc;
        private System.Windows.Forms.Label lblJerk;
        private System.Windows.Forms.Label lblDec;
        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.TextBox tbVelocity;
        private System.Windows.Forms.Label lblVel;
        private System.Windows.Forms.ComboBox cmbDir;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblBufMode;
        private System.Windows.Forms.ComboBox cmbBuffMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnGenPDORead;
        private System.Windows.Forms.Button btnSDODown;
        private System.Windows.Forms.Button btnUploadSDO;
        private System.Windows.Forms.Button btnGenPDOWrite;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSetDefParam;
    }
}
