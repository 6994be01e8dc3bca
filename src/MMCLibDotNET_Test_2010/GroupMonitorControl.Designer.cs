namespace GMAS_Lib_test
{
    partial class GroupMonitorControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.tbParamValue = new System.Windows.Forms.TextBox();
            this.btnParamRead = new System.Windows.Forms.Button();
            this.btnParamWrite = new System.Windows.Forms.Button();
            this.cmbParameter = new System.Windows.Forms.ComboBox();
            this.btnDisableEndMotionEvent = new System.Windows.Forms.Button();
            this.btnEnableEndMotionEvent = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnReadVelocity = new System.Windows.Forms.Button();
            this.btnReadError = new System.Windows.Forms.Button();
            this.btnReadPosition = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.chbStop = new System.Windows.Forms.CheckBox();
            this.chbMoving = new System.Windows.Forms.CheckBox();
            this.chbError = new System.Windows.Forms.CheckBox();
            this.chbHoming = new System.Windows.Forms.CheckBox();
            this.chbDisabled = new System.Windows.Forms.CheckBox();
            this.chbStandby = new System.Windows.Forms.CheckBox();
            this.btnReadStatus = new System.Windows.Forms.Button();
            this.btnGetMembersInfo = new System.Windows.Forms.Button();
            this.btnEnable = new System.Windows.Forms.Button();
            this.btnDisable = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.groupBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox1.Controls.Add(this.btnGetMembersInfo);
            this.groupBox1.Controls.Add(this.btnEnable);
            this.groupBox1.Controls.Add(this.btnDisable);
            this.groupBox1.Controls.Add(this.tbParamValue);
            this.groupBox1.Controls.Add(this.btnParamRead);
            this.groupBox1.Controls.Add(this.btnParamWrite);
            this.groupBox1.Controls.Add(this.cmbParameter);
            this.groupBox1.Controls.Add(this.btnDisableEndMotionEvent);
            this.groupBox1.Controls.Add(this.btnEnableEndMotionEvent);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnReadVelocity);
            this.groupBox1.Controls.Add(this.btnReadError);
            this.groupBox1.Controls.Add(this.btnReadPosition);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnReadStatus);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(644, 113);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Group Monitor Comtrol";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // tbParamValue
            // 
            this.tbParamValue.Location = new System.Drawing.Point(397, 50);
            this.tbParamValue.Name = "tbParamValue";
            this.tbParamValue.Size = new System.Drawing.Size(37, 20);
            this.tbParamValue.TabIndex = 11;
            this.tbParamValue.Text = "1.0";
            // 
            // btnParamRead
            // 
            this.btnParamRead.Location = new System.Drawing.Point(440, 49);
            this.btnParamRead.Name = "btnParamRead";
            this.btnParamRead.Size = new System.Drawing.Size(41, 23);
            this.btnParamRead.TabIndex = 10;
            this.btnParamRead.Text = "Read";
            this.btnParamRead.UseVisualStyleBackColor = true;
            this.btnParamRead.Click += new System.EventHandler(this.btnParamRead_Click);
            // 
            // btnParamWrite
            // 
            this.btnParamWrite.Location = new System.Drawing.Point(352, 47);
            this.btnParamWrite.Name = "btnParamWrite";
            this.btnParamWrite.Size = new System.Drawing.Size(40, 23);
            this.btnParamWrite.TabIndex = 9;
            this.btnParamWrite.Text = "Write";
            this.btnParamWrite.UseVisualStyleBackColor = true;
            this.btnParamWrite.Click += new System.EventHandler(this.btnParamWrite_Click);
            // 
            // cmbParameter
            // 
            this.cmbParameter.FormattingEnabled = true;
            this.cmbParameter.Location = new System.Drawing.Point(98, 49);
            this.cmbParameter.Name = "cmbParameter";
            this.cmbParameter.Size = new System.Drawing.Size(248, 21);
            this.cmbParameter.TabIndex = 8;
            // 
            // btnDisableEndMotionEvent
            // 
            this.btnDisableEndMotionEvent.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDisableEndMotionEvent.Location = new System.Drawing.Point(209, 79);
            this.btnDisableEndMotionEvent.Name = "btnDisableEndMotionEvent";
            this.btnDisableEndMotionEvent.Size = new System.Drawing.Size(108, 23);
            this.btnDisableEndMotionEvent.TabIndex = 7;
            this.btnDisableEndMotionEvent.Text = "Disable EndMotion Event";
            this.btnDisableEndMotionEvent.UseVisualStyleBackColor = false;
            this.btnDisableEndMotionEvent.Click += new System.EventHandler(this.btnDisableEndMotionEvent_Click);
            // 
            // btnEnableEndMotionEvent
            // 
            this.btnEnableEndMotionEvent.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEnableEndMotionEvent.Location = new System.Drawing.Point(98, 79);
            this.btnEnableEndMotionEvent.Name = "btnEnableEndMotionEvent";
            this.btnEnableEndMotionEvent.Size = new System.Drawing.Size(105, 23);
            this.btnEnableEndMotionEvent.TabIndex = 6;
            this.btnEnableEndMotionEvent.Text = "Enable EndMotion Event";
            this.btnEnableEndMotionEvent.UseVisualStyleBackColor = false;
            this.btnEnableEndMotionEvent.Click += new System.EventHandler(this.btnEnableEndMotionEvent_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Group Monitor Comtrol";
            // 
            // btnReadVelocity
            // 
            this.btnReadVelocity.BackColor = System.Drawing.Color.White;
            this.btnReadVelocity.Location = new System.Drawing.Point(7, 21);
            this.btnReadVelocity.Name = "btnReadVelocity";
            this.btnReadVelocity.Size = new System.Drawing.Size(85, 23);
            this.btnReadVelocity.TabIndex = 4;
            this.btnReadVelocity.Text = "Read Velocity";
            this.btnReadVelocity.UseVisualStyleBackColor = false;
            this.btnReadVelocity.Click += new System.EventHandler(this.btnReadVelocity_Click);
            // 
            // btnReadError
            // 
            this.btnReadError.BackColor = System.Drawing.Color.White;
            this.btnReadError.Location = new System.Drawing.Point(7, 79);
            this.btnReadError.Name = "btnReadError";
            this.btnReadError.Size = new System.Drawing.Size(85, 23);
            this.btnReadError.TabIndex = 3;
            this.btnReadError.Text = "Read Error";
            this.btnReadError.UseVisualStyleBackColor = false;
            this.btnReadError.Click += new System.EventHandler(this.btnReadError_Click);
            // 
            // btnReadPosition
            // 
            this.btnReadPosition.BackColor = System.Drawing.Color.White;
            this.btnReadPosition.Location = new System.Drawing.Point(7, 50);
            this.btnReadPosition.Name = "btnReadPosition";
            this.btnReadPosition.Size = new System.Drawing.Size(85, 23);
            this.btnReadPosition.TabIndex = 2;
            this.btnReadPosition.Text = "Read Position";
            this.btnReadPosition.UseVisualStyleBackColor = false;
            this.btnReadPosition.Click += new System.EventHandler(this.btnReadPosition_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.chbStop);
            this.groupBox2.Controls.Add(this.chbMoving);
            this.groupBox2.Controls.Add(this.chbError);
            this.groupBox2.Controls.Add(this.chbHoming);
            this.groupBox2.Controls.Add(this.chbDisabled);
            this.groupBox2.Controls.Add(this.chbStandby);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(487, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(155, 111);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "States";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "States";
            // 
            // chbStop
            // 
            this.chbStop.AutoSize = true;
            this.chbStop.Enabled = false;
            this.chbStop.Location = new System.Drawing.Point(92, 66);
            this.chbStop.Name = "chbStop";
            this.chbStop.Size = new System.Drawing.Size(48, 17);
            this.chbStop.TabIndex = 5;
            this.chbStop.Text = "Stop";
            this.chbStop.UseVisualStyleBackColor = true;
            // 
            // chbMoving
            // 
            this.chbMoving.AutoSize = true;
            this.chbMoving.Enabled = false;
            this.chbMoving.Location = new System.Drawing.Point(92, 43);
            this.chbMoving.Name = "chbMoving";
            this.chbMoving.Size = new System.Drawing.Size(61, 17);
            this.chbMoving.TabIndex = 4;
            this.chbMoving.Text = "Moving";
            this.chbMoving.UseVisualStyleBackColor = true;
            // 
            // chbError
            // 
            this.chbError.AutoSize = true;
            this.chbError.Enabled = false;
            this.chbError.Location = new System.Drawing.Point(92, 20);
            this.chbError.Name = "chbError";
            this.chbError.Size = new System.Drawing.Size(48, 17);
            this.chbError.TabIndex = 3;
            this.chbError.Text = "Error";
            this.chbError.UseVisualStyleBackColor = true;
            // 
            // chbHoming
            // 
            this.chbHoming.AutoSize = true;
            this.chbHoming.Enabled = false;
            this.chbHoming.Location = new System.Drawing.Point(9, 66);
            this.chbHoming.Name = "chbHoming";
            this.chbHoming.Size = new System.Drawing.Size(62, 17);
            this.chbHoming.TabIndex = 2;
            this.chbHoming.Text = "Homing";
            this.chbHoming.UseVisualStyleBackColor = true;
            // 
            // chbDisabled
            // 
            this.chbDisabled.AutoSize = true;
            this.chbDisabled.Enabled = false;
            this.chbDisabled.Location = new System.Drawing.Point(9, 43);
            this.chbDisabled.Name = "chbDisabled";
            this.chbDisabled.Size = new System.Drawing.Size(67, 17);
            this.chbDisabled.TabIndex = 1;
            this.chbDisabled.Text = "Disabled";
            this.chbDisabled.UseVisualStyleBackColor = true;
            // 
            // chbStandby
            // 
            this.chbStandby.AutoSize = true;
            this.chbStandby.Enabled = false;
            this.chbStandby.Location = new System.Drawing.Point(10, 20);
            this.chbStandby.Name = "chbStandby";
            this.chbStandby.Size = new System.Drawing.Size(65, 17);
            this.chbStandby.TabIndex = 0;
            this.chbStandby.Text = "Standby";
            this.chbStandby.UseVisualStyleBackColor = true;
            // 
            // btnReadStatus
            // 
            this.btnReadStatus.BackColor = System.Drawing.Color.White;
            this.btnReadStatus.Location = new System.Drawing.Point(98, 21);
            this.btnReadStatus.Name = "btnReadStatus";
            this.btnReadStatus.Size = new System.Drawing.Size(85, 23);
            this.btnReadStatus.TabIndex = 0;
            this.btnReadStatus.Text = "Read Status";
            this.btnReadStatus.UseVisualStyleBackColor = false;
            this.btnReadStatus.Click += new System.EventHandler(this.btnReadStatus_Click);
            // 
            // btnGetMembersInfo
            // 
            this.btnGetMembersInfo.BackColor = System.Drawing.Color.White;
            this.btnGetMembersInfo.Location = new System.Drawing.Point(323, 79);
            this.btnGetMembersInfo.Name = "btnGetMembersInfo";
            this.btnGetMembersInfo.Size = new System.Drawing.Size(86, 23);
            this.btnGetMembersInfo.TabIndex = 12;
            this.btnGetMembersInfo.Text = "Get Members";
            this.btnGetMembersInfo.UseVisualStyleBackColor = false;
            this.btnGetMembersInfo.Click += new System.EventHandler(this.btnGetMembersInfo_Click);
            // 
            // btnEnable
            // 
            this.btnEnable.BackColor = System.Drawing.Color.White;
            this.btnEnable.Location = new System.Drawing.Point(189, 21);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(75, 23);
            this.btnEnable.TabIndex = 13;
            this.btnEnable.Text = "Enable";
            this.btnEnable.UseVisualStyleBackColor = false;
            this.btnEnable.Click += new System.EventHandler(this.btnEnable_Click);
            // 
            // btnDisable
            // 
            this.btnDisable.BackColor = System.Drawing.Color.White;
            this.btnDisable.Location = new System.Drawing.Point(270, 21);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(75, 23);
            this.btnDisable.TabIndex = 14;
            this.btnDisable.Text = "Disable";
            this.btnDisable.UseVisualStyleBackColor = false;
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // GroupMonitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.groupBox1);
            this.Name = "GroupMonitorControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnReadStatus;
        private System.Windows.Forms.CheckBox chbStop;
        private System.Windows.Forms.CheckBox chbMoving;
        private System.Windows.Forms.CheckBox chbError;
        private System.Windows.Forms.CheckBox chbHoming;
        private System.Windows.Forms.CheckBox chbDisabled;
        private System.Windows.Forms.CheckBox chbStandby;
        private System.Windows.Forms.Button btnReadPosition;
        private System.Windows.Forms.Button btnReadError;
        private System.Windows.Forms.Button btnReadVelocity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.Panel groupBox2;
        private System.Windows.Forms.Button btnDisableEndMotionEvent;
        private System.Windows.Forms.Button btnEnableEndMotionEvent;
        private System.Windows.Forms.Button btnParamRead;
        private System.Windows.Forms.Button btnParamWrite;
        private System.Windows.Forms.ComboBox cmbParameter;
        private System.Windows.Forms.TextBox tbParamValue;
        private System.Windows.Forms.Button btnGetMembersInfo;
        private System.Windows.Forms.Button btnEnable;
        private System.Windows.Forms.Button btnDisable;
    }
}
