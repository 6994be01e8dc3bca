namespace GMAS_Lib_test
{
    partial class SingleAxisIOControl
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

        private void InitializeComponent()
        {
            this.btnGetDigInput = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbInputNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnGetDigInputs = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbOutputNum = new System.Windows.Forms.TextBox();
            this.btnGetDigOutput = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancelVirtualEncoder = new System.Windows.Forms.Button();
            this.btnConfigVirtualEncoder = new System.Windows.Forms.Button();
            this.btnSetDigOutput = new System.Windows.Forms.Button();
            this.btnPIVarInfo = new System.Windows.Forms.Button();
            this.btnRW_Memory = new System.Windows.Forms.Button();
            this.btnRW_LargeVars = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGetDigInput
            // 
            this.btnGetDigInput.BackColor = System.Drawing.SystemColors.Control;
            this.btnGetDigInput.Location = new System.Drawing.Point(3, 31);
            this.btnGetDigInput.Name = "btnGetDigInput";
            this.btnGetDigInput.Size = new System.Drawing.Size(100, 23);
            this.btnGetDigInput.TabIndex = 0;
            this.btnGetDigInput.Text = "Get Digital Input";
            this.btnGetDigInput.UseVisualStyleBackColor = false;
            this.btnGetDigInput.Click += new System.EventHandler(this.btnGetDigInput_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 1;
            // 
            // tbInputNum
            // 
            this.tbInputNum.Location = new System.Drawing.Point(107, 33);
            this.tbInputNum.Name = "tbInputNum";
            this.tbInputNum.Size = new System.Drawing.Size(68, 20);
            this.tbInputNum.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(104, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Input Number";
            // 
            // btnGetDigInputs
            // 
            this.btnGetDigInputs.BackColor = System.Drawing.SystemColors.Control;
            this.btnGetDigInputs.Location = new System.Drawing.Point(3, 58);
            this.btnGetDigInputs.Name = "btnGetDigInputs";
            this.btnGetDigInputs.Size = new System.Drawing.Size(100, 23);
            this.btnGetDigInputs.TabIndex = 4;
            this.btnGetDigInputs.Text = "Get Digital Inputs";
            this.btnGetDigInputs.UseVisualStyleBackColor = false;
            this.btnGetDigInputs.Click += new System.EventHandler(this.btnGetDigInputs_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(283, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Output Number";
            this.label3.Visible = false;
            // 
            // tbOutputNum
            // 
            this.tbOutputNum.Location = new System.Drawing.Point(286, 32);
            this.tbOutputNum.Name = "tbOutputNum";
            this.tbOutputNum.Size = new System.Drawing.Size(68, 20);
            this.tbOutputNum.TabIndex = 6;
            // 
            // btnGetDigOutput
            // 
            this.btnGetDigOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnGetDigOutput.Location = new System.Drawing.Point(182, 30);
            this.btnGetDigOutput.Name = "btnGetDigOutput";
            this.btnGetDigOutput.Size = new System.Drawing.Size(100, 23);
            this.btnGetDigOutput.TabIndex = 5;
            this.btnGetDigOutput.Text = "Get Digital Output";
            this.btnGetDigOutput.UseVisualStyleBackColor = false;
            this.btnGetDigOutput.Click += new System.EventHandler(this.btnGetDigOutput_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCancelVirtualEncoder);
            this.groupBox1.Controls.Add(this.btnConfigVirtualEncoder);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(368, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 101);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Virtual Encoder";
            // 
            // btnCancelVirtualEncoder
            // 
            this.btnCancelVirtualEncoder.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancelVirtualEncoder.Location = new System.Drawing.Point(2, 48);
            this.btnCancelVirtualEncoder.Name = "btnCancelVirtualEncoder";
            this.btnCancelVirtualEncoder.Size = new System.Drawing.Size(134, 23);
            this.btnCancelVirtualEncoder.TabIndex = 1;
            this.btnCancelVirtualEncoder.Text = "Cancel Virtual Encoder";
            this.btnCancelVirtualEncoder.UseVisualStyleBackColor = false;
            this.btnCancelVirtualEncoder.Click += new System.EventHandler(this.btnCancelVirtualEncoder_Click);
            // 
            // btnConfigVirtualEncoder
            // 
            this.btnConfigVirtualEncoder.BackColor = System.Drawing.SystemColors.Control;
            this.btnConfigVirtualEncoder.Location = new System.Drawing.Point(0, 19);
            this.btnConfigVirtualEncoder.Name = "btnConfigVirtualEncoder";
            this.btnConfigVirtualEncoder.Size = new System.Drawing.Size(134, 23);
            this.btnConfigVirtualEncoder.TabIndex = 0;
            this.btnConfigVirtualEncoder.Text = "Config Virtual Encoder";
            this.btnConfigVirtualEncoder.UseVisualStyleBackColor = false;
            this.btnConfigVirtualEncoder.Click += new System.EventHandler(this.btnConfigVirtualEncoder_Click);
            // 
            // btnSetDigOutput
            // 
            this.btnSetDigOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetDigOutput.Location = new System.Drawing.Point(182, 59);
            this.btnSetDigOutput.Name = "btnSetDigOutput";
            this.btnSetDigOutput.Size = new System.Drawing.Size(100, 23);
            this.btnSetDigOutput.TabIndex = 9;
            this.btnSetDigOutput.Text = "Set Digital Output";
            this.btnSetDigOutput.UseVisualStyleBackColor = false;
            this.btnSetDigOutput.Click += new System.EventHandler(this.btnSetDigOutput_Click);
            // 
            // btnPIVarInfo
            // 
            this.btnPIVarInfo.Location = new System.Drawing.Point(522, 5);
            this.btnPIVarInfo.Name = "btnPIVarInfo";
            this.btnPIVarInfo.Size = new System.Drawing.Size(75, 23);
            this.btnPIVarInfo.TabIndex = 10;
            this.btnPIVarInfo.Text = "Get Var Info";
            this.btnPIVarInfo.UseVisualStyleBackColor = true;
            this.btnPIVarInfo.Click += new System.EventHandler(this.btnPIVarInfo_Click);
            // 
            // btnRW_Memory
            // 
            this.btnRW_Memory.Location = new System.Drawing.Point(522, 34);
            this.btnRW_Memory.Name = "btnRW_Memory";
            this.btnRW_Memory.Size = new System.Drawing.Size(111, 23);
            this.btnRW_Memory.TabIndex = 11;
            this.btnRW_Memory.Text = "Read/Write Memory";
            this.btnRW_Memory.UseVisualStyleBackColor = true;
            this.btnRW_Memory.Click += new System.EventHandler(this.btnRW_Memory_Click);
            // 
            // btnRW_LargeVars
            // 
            this.btnRW_LargeVars.Location = new System.Drawing.Point(522, 63);
            this.btnRW_LargeVars.Name = "btnRW_LargeVars";
            this.btnRW_LargeVars.Size = new System.Drawing.Size(111, 23);
            this.btnRW_LargeVars.TabIndex = 12;
            this.btnRW_LargeVars.Text = "R/W Large Vars";
            this.btnRW_LargeVars.UseVisualStyleBackColor = true;
            this.btnRW_LargeVars.Click += new System.EventHandler(this.btnRW_LargeVars_Click);
            // 
            // SingleAxisIOControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.btnRW_LargeVars);
            this.Controls.Add(this.btnRW_Memory);
            this.Controls.Add(this.btnPIVarInfo);
            this.Controls.Add(this.btnSetDigOutput);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbOutputNum);
            this.Controls.Add(this.btnGetDigOutput);
            this.Controls.Add(this.btnGetDigInputs);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbInputNum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnGetDigInput);
            this.Name = "SingleAxisIOControl";
            this.Size = new System.Drawing.Size(636, 107);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnGetDigInput;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbInputNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnGetDigInputs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbOutputNum;
        private System.Windows.Forms.Button btnGetDigOutput;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancelVirtualEncoder;
        private System.Windows.Forms.Button btnConfigVirtualEncoder;
        private System.Windows.Forms.Button btnSetDigOutput;
        private System.Windows.Forms.Button btnPIVarInfo;
        private System.Windows.Forms.Button btnRW_Memory;
        private System.Windows.Forms.Button btnRW_LargeVars;
    }
}
