namespace MMCLibDotNET_Test_2010
{
    partial class SingleAxisSDOControl
    {
        /// <summary>
        ///  Required designer variable.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSend = new System.Windows.Forms.Button();
            this.textBoxCmd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxRes = new System.Windows.Forms.TextBox();
            this.buttonSendFl = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxIndex = new System.Windows.Forms.TextBox();
            this.textBoxSubIndex = new System.Windows.Forms.TextBox();
            this.buttonReadSDO = new System.Windows.Forms.Button();
            this.buttonWriteSDO = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.textBoxVal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(151, 6);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(58, 51);
            this.buttonSend.TabIndex = 0;
            this.buttonSend.Text = "Send Integer";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.OnSendClicked);
            // 
            // textBoxCmd
            // 
            this.textBoxCmd.Location = new System.Drawing.Point(66, 6);
            this.textBoxCmd.Name = "textBoxCmd";
            this.textBoxCmd.Size = new System.Drawing.Size(79, 20);
            this.textBoxCmd.TabIndex = 1;
            this.textBoxCmd.Text = "PX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Command:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Result:";
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(66, 37);
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.Size = new System.Drawing.Size(79, 20);
            this.textBoxRes.TabIndex = 3;
            // 
            // buttonSendFl
            // 
            this.buttonSendFl.Location = new System.Drawing.Point(215, 6);
            this.buttonSendFl.Name = "buttonSendFl";
            this.buttonSendFl.Size = new System.Drawing.Size(58, 51);
            this.buttonSendFl.TabIndex = 5;
            this.buttonSendFl.Text = "Send Float";
            this.buttonSendFl.UseVisualStyleBackColor = true;
            this.buttonSendFl.Click += new System.EventHandler(this.OnSendFlClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(279, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Index (H):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(279, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "SubIndex (H):";
            // 
            // textBoxIndex
            // 
            this.textBoxIndex.Location = new System.Drawing.Point(356, 6);
            this.textBoxIndex.Name = "textBoxIndex";
            this.textBoxIndex.Size = new System.Drawing.Size(79, 20);
            this.textBoxIndex.TabIndex = 8;
            this.textBoxIndex.Text = "606D";
            // 
            // textBoxSubIndex
            // 
            this.textBoxSubIndex.Location = new System.Drawing.Point(356, 37);
            this.textBoxSubIndex.Name = "textBoxSubIndex";
            this.textBoxSubIndex.Size = new System.Drawing.Size(79, 20);
            this.textBoxSubIndex.TabIndex = 9;
            this.textBoxSubIndex.Text = "0";
            // 
            // buttonReadSDO
            // 
            this.buttonReadSDO.Location = new System.Drawing.Point(441, 6);
            this.buttonReadSDO.Name = "buttonReadSDO";
            this.buttonReadSDO.Size = new System.Drawing.Size(58, 51);
            this.buttonReadSDO.TabIndex = 10;
            this.buttonReadSDO.Text = "Read SDO";
            this.buttonReadSDO.UseVisualStyleBackColor = true;
            this.buttonReadSDO.Click += new System.EventHandler(this.buttonReadSDO_Click);
            // 
            // buttonWriteSDO
            // 
            this.buttonWriteSDO.Location = new System.Drawing.Point(505, 6);
            this.buttonWriteSDO.Name = "buttonWriteSDO";
            this.buttonWriteSDO.Size = new System.Drawing.Size(58, 51);
            this.buttonWriteSDO.TabIndex = 11;
            this.buttonWriteSDO.Text = "Write SDO";
            this.buttonWriteSDO.UseVisualStyleBackColor = true;
            this.buttonWriteSDO.Click += new System.EventHandler(this.buttonWriteSDO_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(279, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Data Type:";
            // 
            // comboBoxType
            // 
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "Byte",
            "Int16",
            "UInt16",
            "Int32",
            "UInt32",
            "Float"});
            this.comboBoxType.Location = new System.Drawing.Point(356, 68);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(79, 21);
            this.comboBoxType.TabIndex = 13;
            this.comboBoxType.Text = "UInt16";
            // 
            // textBoxVal
            // 
            this.textBoxVal.Location = new System.Drawing.Point(484, 68);
            this.textBoxVal.Name = "textBoxVal";
            this.textBoxVal.Size = new System.Drawing.Size(79, 20);
            this.textBoxVal.TabIndex = 14;
            this.textBoxVal.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(441, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Value:";
            // 
            // SingleAxisSDOControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxVal);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonWriteSDO);
            this.Controls.Add(this.buttonReadSDO);
            this.Controls.Add(this.textBoxSubIndex);
            this.Controls.Add(this.textBoxIndex);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonSendFl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxRes);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCmd);
            this.Controls.Add(this.buttonSend);
            this.Name = "SingleAxisSDOControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.TextBox textBoxCmd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxRes;
        private System.Windows.Forms.Button buttonSendFl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxIndex;
        private System.Windows.Forms.TextBox textBoxSubIndex;
        private System.Windows.Forms.Button buttonReadSDO;
        private System.Windows.Forms.Button buttonWriteSDO;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.TextBox textBoxVal;
        private System.Windows.Forms.Label label6;
    }
}
