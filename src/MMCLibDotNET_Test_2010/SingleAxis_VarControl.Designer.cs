namespace GMAS_Lib_test
{
    partial class SingleAxisPI_VarControl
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReadVarInfo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbIndex = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbVarType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbVarValue = new System.Windows.Forms.TextBox();
            this.btnRead_var = new System.Windows.Forms.Button();
            this.btnWriteVar = new System.Windows.Forms.Button();
            this.btnReadMemory = new System.Windows.Forms.Button();
            this.btnWriteMemory = new System.Windows.Forms.Button();
            this.tbAddr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbWriteArr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbLargeVarType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnReadLargeVar = new System.Windows.Forms.Button();
            this.btnWriteLargeVar = new System.Windows.Forms.Button();
            this.tbByteArr = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnReadVarInfo
            // 
            this.btnReadVarInfo.Location = new System.Drawing.Point(4, 4);
            this.btnReadVarInfo.Name = "btnReadVarInfo";
            this.btnReadVarInfo.Size = new System.Drawing.Size(92, 23);
            this.btnReadVarInfo.TabIndex = 0;
            this.btnReadVarInfo.Text = "Read Var Info";
            this.btnReadVarInfo.UseVisualStyleBackColor = true;
            this.btnReadVarInfo.Click += new System.EventHandler(this.btnReadVarInfo_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(113, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Index";
            // 
            // tbIndex
            // 
            this.tbIndex.Location = new System.Drawing.Point(153, 6);
            this.tbIndex.Name = "tbIndex";
            this.tbIndex.Size = new System.Drawing.Size(62, 20);
            this.tbIndex.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Direction";
            // 
            // cmbDirection
            // 
            this.cmbDirection.FormattingEnabled = true;
            this.cmbDirection.Location = new System.Drawing.Point(276, 2);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(104, 21);
            this.cmbDirection.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(111, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Var Type";
            // 
            // cmbVarType
            // 
            this.cmbVarType.FormattingEnabled = true;
            this.cmbVarType.Location = new System.Drawing.Point(167, 31);
            this.cmbVarType.Name = "cmbVarType";
            this.cmbVarType.Size = new System.Drawing.Size(74, 21);
            this.cmbVarType.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(257, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Var Value";
            // 
            // tbVarValue
            // 
            this.tbVarValue.Location = new System.Drawing.Point(316, 32);
            this.tbVarValue.Name = "tbVarValue";
            this.tbVarValue.Size = new System.Drawing.Size(62, 20);
            this.tbVarValue.TabIndex = 8;
            // 
            // btnRead_var
            // 
            this.btnRead_var.Location = new System.Drawing.Point(4, 35);
            this.btnRead_var.Name = "btnRead_var";
            this.btnRead_var.Size = new System.Drawing.Size(92, 23);
            this.btnRead_var.TabIndex = 9;
            this.btnRead_var.Text = "Read Var";
            this.btnRead_var.UseVisualStyleBackColor = true;
            this.btnRead_var.Click += new System.EventHandler(this.btnRead_var_Click);
            // 
            // btnWriteVar
            // 
            this.btnWriteVar.Location = new System.Drawing.Point(4, 64);
            this.btnWriteVar.Name = "btnWriteVar";
            this.btnWriteVar.Size = new System.Drawing.Size(92, 23);
            this.btnWriteVar.TabIndex = 10;
            this.btnWriteVar.Text = "Write Var";
            this.btnWriteVar.UseVisualStyleBackColor = true;
            this.btnWriteVar.Click += new System.EventHandler(this.btnWriteVar_Click);
            // 
            // btnReadMemory
            // 
            this.btnReadMemory.Location = new System.Drawing.Point(397, 5);
            this.btnReadMemory.Name = "btnReadMemory";
            this.btnReadMemory.Size = new System.Drawing.Size(92, 23);
            this.btnReadMemory.TabIndex = 11;
            this.btnReadMemory.Text = "Read Memory";
            this.btnReadMemory.UseVisualStyleBackColor = true;
            this.btnReadMemory.Click += new System.EventHandler(this.btnReadMemory_Click);
            // 
            // btnWriteMemory
            // 
            this.btnWriteMemory.Location = new System.Drawing.Point(397, 33);
            this.btnWriteMemory.Name = "btnWriteMemory";
            this.btnWriteMemory.Size = new System.Drawing.Size(92, 23);
            this.btnWriteMemory.TabIndex = 12;
            this.btnWriteMemory.Text = "Write Memory";
            this.btnWriteMemory.UseVisualStyleBackColor = true;
            this.btnWriteMemory.Click += new System.EventHandler(this.btnWriteMemory_Click);
            // 
            // tbAddr
            // 
            this.tbAddr.Location = new System.Drawing.Point(547, 9);
            this.tbAddr.Name = "tbAddr";
            this.tbAddr.Size = new System.Drawing.Size(62, 20);
            this.tbAddr.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(498, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Address";
            // 
            // tbLength
            // 
            this.tbLength.Location = new System.Drawing.Point(547, 33);
            this.tbLength.Name = "tbLength";
            this.tbLength.Size = new System.Drawing.Size(62, 20);
            this.tbLength.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(498, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Legth";
            // 
            // tbWriteArr
            // 
            this.tbWriteArr.Location = new System.Drawing.Point(457, 62);
            this.tbWriteArr.Name = "tbWriteArr";
            this.tbWriteArr.Size = new System.Drawing.Size(152, 20);
            this.tbWriteArr.TabIndex = 17;
            this.tbWriteArr.Text = "0,1,2,3,4,5,6,7";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(398, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "To Write";
            // 
            // cmbLargeVarType
            // 
            this.cmbLargeVarType.FormattingEnabled = true;
            this.cmbLargeVarType.Location = new System.Drawing.Point(306, 57);
            this.cmbLargeVarType.Name = "cmbLargeVarType";
            this.cmbLargeVarType.Size = new System.Drawing.Size(74, 21);
            this.cmbLargeVarType.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(221, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Large Var Type";
            // 
            // btnReadLargeVar
            // 
            this.btnReadLargeVar.Location = new System.Drawing.Point(123, 56);
            this.btnReadLargeVar.Name = "btnReadLargeVar";
            this.btnReadLargeVar.Size = new System.Drawing.Size(92, 23);
            this.btnReadLargeVar.TabIndex = 21;
            this.btnReadLargeVar.Text = "Read Large";
            this.btnReadLargeVar.UseVisualStyleBackColor = true;
            this.btnReadLargeVar.Click += new System.EventHandler(this.btnReadLargeVar_Click);
            // 
            // btnWriteLargeVar
            // 
            this.btnWriteLargeVar.Location = new System.Drawing.Point(123, 80);
            this.btnWriteLargeVar.Name = "btnWriteLargeVar";
            this.btnWriteLargeVar.Size = new System.Drawing.Size(92, 23);
            this.btnWriteLargeVar.TabIndex = 22;
            this.btnWriteLargeVar.Text = "Write Large";
            this.btnWriteLargeVar.UseVisualStyleBackColor = true;
            this.btnWriteLargeVar.Click += new System.EventHandler(this.btnWriteLargeVar_Click);
            // 
            // tbByteArr
            // 
            this.tbByteArr.Location = new System.Drawing.Point(228, 83);
            this.tbByteArr.Name = "tbByteArr";
            this.tbByteArr.Size = new System.Drawing.Size(152, 20);
            this.tbByteArr.TabIndex = 23;
            this.tbByteArr.Text = "0,1,2,3,4,5,6,7,8,9";
            // 
            // SingleAxisPI_VarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tbByteArr);
            this.Controls.Add(this.btnWriteLargeVar);
            this.Controls.Add(this.btnReadLargeVar);
            this.Controls.Add(this.cmbLargeVarType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbWriteArr);
            this.Controls.Add(this.tbLength);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbAddr);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnWriteMemory);
            this.Controls.Add(this.btnReadMemory);
            this.Controls.Add(this.btnWriteVar);
            this.Controls.Add(this.btnRead_var);
            this.Controls.Add(this.tbVarValue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbVarType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbDirection);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbIndex);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnReadVarInfo);
            this.Name = "SingleAxisPI_VarControl";
            this.Size = new System.Drawing.Size(636, 107);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnReadVarInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbIndex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDirection;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbVarType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbVarValue;
        private System.Windows.Forms.Button btnRead_var;
        private System.Windows.Forms.Button btnWriteVar;
        private System.Windows.Forms.Button btnReadMemory;
        private System.Windows.Forms.Button btnWriteMemory;
        private System.Windows.Forms.TextBox tbAddr;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbWriteArr;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbLargeVarType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnReadLargeVar;
        private System.Windows.Forms.Button btnWriteLargeVar;
        private System.Windows.Forms.TextBox tbByteArr;
    }
}
