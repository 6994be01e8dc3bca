namespace GMAS_Lib_test
{
    partial class GroupAxisManagmentControl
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
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.tbSuperimposed = new System.Windows.Forms.TextBox();
            this.lblSuperImp = new System.Windows.Forms.Label();
            this.tbVelocity = new System.Windows.Forms.TextBox();
            this.lblVel = new System.Windows.Forms.Label();
            this.cmbTransMode = new System.Windows.Forms.ComboBox();
            this.lblTransMode = new System.Windows.Forms.Label();
            this.cmbCoordSystem = new System.Windows.Forms.ComboBox();
            this.lblCoordSystem = new System.Windows.Forms.Label();
            this.lblBufMode = new System.Windows.Forms.Label();
            this.cmbBuffMode = new System.Windows.Forms.ComboBox();
            this.tbJerk = new System.Windows.Forms.TextBox();
            this.tbDec = new System.Windows.Forms.TextBox();
            this.tbAcc = new System.Windows.Forms.TextBox();
            this.lblJerk = new System.Windows.Forms.Label();
            this.lblDec = new System.Windows.Forms.Label();
            this.lblAcc = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbTransParam1 = new System.Windows.Forms.TextBox();
            this.tbTransParam0 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbEndPoint1 = new System.Windows.Forms.TextBox();
            this.tbEndPoint0 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbAuxPoint1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAuxPoint0 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAuxPoints = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.tbSuperimposed);
            this.groupBox1.Controls.Add(this.lblSuperImp);
            this.groupBox1.Controls.Add(this.tbVelocity);
            this.groupBox1.Controls.Add(this.lblVel);
            this.groupBox1.Controls.Add(this.cmbTransMode);
            this.groupBox1.Controls.Add(this.lblTransMode);
            this.groupBox1.Controls.Add(this.cmbCoordSystem);
            this.groupBox1.Controls.Add(this.lblCoordSystem);
            this.groupBox1.Controls.Add(this.lblBufMode);
            this.groupBox1.Controls.Add(this.cmbBuffMode);
            this.groupBox1.Controls.Add(this.tbJerk);
            this.groupBox1.Controls.Add(this.tbDec);
            this.groupBox1.Controls.Add(this.tbAcc);
            this.groupBox1.Controls.Add(this.lblJerk);
            this.groupBox1.Controls.Add(this.lblDec);
            this.groupBox1.Controls.Add(this.lblAcc);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(394, 107);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Group Axis Managment";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(117, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Group Axis Managment";
            // 
            // tbSuperimposed
            // 
            this.tbSuperimposed.Location = new System.Drawing.Point(267, 81);
            this.tbSuperimposed.Name = "tbSuperimposed";
            this.tbSuperimposed.Size = new System.Drawing.Size(100, 20);
            this.tbSuperimposed.TabIndex = 25;
            // 
            // lblSuperImp
            // 
            this.lblSuperImp.AutoSize = true;
            this.lblSuperImp.Location = new System.Drawing.Point(184, 81);
            this.lblSuperImp.Name = "lblSuperImp";
            this.lblSuperImp.Size = new System.Drawing.Size(74, 13);
            this.lblSuperImp.TabIndex = 24;
            this.lblSuperImp.Text = "Superimposed";
            // 
            // tbVelocity
            // 
            this.tbVelocity.Location = new System.Drawing.Point(75, 81);
            this.tbVelocity.Name = "tbVelocity";
            this.tbVelocity.Size = new System.Drawing.Size(100, 20);
            this.tbVelocity.TabIndex = 23;
            // 
            // lblVel
            // 
            this.lblVel.AutoSize = true;
            this.lblVel.Location = new System.Drawing.Point(5, 81);
            this.lblVel.Name = "lblVel";
            this.lblVel.Size = new System.Drawing.Size(44, 13);
            this.lblVel.TabIndex = 22;
            this.lblVel.Text = "Velocity";
            // 
            // cmbTransMode
            // 
            this.cmbTransMode.FormattingEnabled = true;
            this.cmbTransMode.Location = new System.Drawing.Point(267, 58);
            this.cmbTransMode.Name = "cmbTransMode";
            this.cmbTransMode.Size = new System.Drawing.Size(121, 21);
            this.cmbTransMode.TabIndex = 21;
            // 
            // lblTransMode
            // 
            this.lblTransMode.AutoSize = true;
            this.lblTransMode.Location = new System.Drawing.Point(183, 61);
            this.lblTransMode.Name = "lblTransMode";
            this.lblTransMode.Size = new System.Drawing.Size(72, 13);
            this.lblTransMode.TabIndex = 20;
            this.lblTransMode.Text = "Transit.Param";
            // 
            // cmbCoordSystem
            // 
            this.cmbCoordSystem.FormattingEnabled = true;
            this.cmbCoordSystem.Location = new System.Drawing.Point(267, 35);
            this.cmbCoordSystem.Name = "cmbCoordSystem";
            this.cmbCoordSystem.Size = new System.Drawing.Size(121, 21);
            this.cmbCoordSystem.TabIndex = 19;
            // 
            // lblCoordSystem
            // 
            this.lblCoordSystem.AutoSize = true;
            this.lblCoordSystem.Location = new System.Drawing.Point(183, 38);
            this.lblCoordSystem.Name = "lblCoordSystem";
            this.lblCoordSystem.Size = new System.Drawing.Size(72, 13);
            this.lblCoordSystem.TabIndex = 18;
            this.lblCoordSystem.Text = "Coord.System";
            // 
            // lblBufMode
            // 
            this.lblBufMode.AutoSize = true;
            this.lblBufMode.Location = new System.Drawing.Point(181, 14);
            this.lblBufMode.Name = "lblBufMode";
            this.lblBufMode.Size = new System.Drawing.Size(77, 13);
            this.lblBufMode.TabIndex = 17;
            this.lblBufMode.Text = "Buffered Mode";
            // 
            // cmbBuffMode
            // 
            this.cmbBuffMode.FormattingEnabled = true;
            this.cmbBuffMode.Location = new System.Drawing.Point(267, 11);
            this.cmbBuffMode.Name = "cmbBuffMode";
            this.cmbBuffMode.Size = new System.Drawing.Size(121, 21);
            this.cmbBuffMode.TabIndex = 16;
            // 
            // tbJerk
            // 
            this.tbJerk.Location = new System.Drawing.Point(75, 60);
            this.tbJerk.Name = "tbJerk";
            this.tbJerk.Size = new System.Drawing.Size(100, 20);
            this.tbJerk.TabIndex = 13;
            // 
            // tbDec
            // 
            this.tbDec.Location = new System.Drawing.Point(75, 39);
            this.tbDec.Name = "tbDec";
            this.tbDec.Size = new System.Drawing.Size(100, 20);
            this.tbDec.TabIndex = 12;
            // 
            // tbAcc
            // 
            this.tbAcc.Location = new System.Drawing.Point(75, 19);
            this.tbAcc.Name = "tbAcc";
            this.tbAcc.Size = new System.Drawing.Size(100, 20);
            this.tbAcc.TabIndex = 11;
            // 
            // lblJerk
            // 
            this.lblJerk.AutoSize = true;
            this.lblJerk.Location = new System.Drawing.Point(5, 60);
            this.lblJerk.Name = "lblJerk";
            this.lblJerk.Size = new System.Drawing.Size(27, 13);
            this.lblJerk.TabIndex = 10;
            this.lblJerk.Text = "Jerk";
            // 
            // lblDec
            // 
            this.lblDec.AutoSize = true;
            this.lblDec.Location = new System.Drawing.Point(5, 39);
            this.lblDec.Name = "lblDec";
            this.lblDec.Size = new System.Drawing.Size(67, 13);
            this.lblDec.TabIndex = 9;
            this.lblDec.Text = "Deceleration";
            // 
            // lblAcc
            // 
            this.lblAcc.AutoSize = true;
            this.lblAcc.Location = new System.Drawing.Point(5, 19);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(66, 13);
            this.lblAcc.TabIndex = 8;
            this.lblAcc.Text = "Acceleration";
            // 
            // groupBox2
            // 
            this.groupBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.tbTransParam1);
            this.groupBox2.Controls.Add(this.tbTransParam0);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbEndPoint1);
            this.groupBox2.Controls.Add(this.tbEndPoint0);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tbAuxPoint1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbAuxPoint0);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblAuxPoints);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Location = new System.Drawing.Point(394, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(193, 107);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "Axes Params";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 40;
            this.label10.Text = "Axes Params";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 13);
            this.label8.TabIndex = 39;
            this.label8.Text = "Transition Parameters:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(124, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 13);
            this.label6.TabIndex = 38;
            this.label6.Text = "[1]";
            // 
            // tbTransParam1
            // 
            this.tbTransParam1.Location = new System.Drawing.Point(149, 79);
            this.tbTransParam1.Name = "tbTransParam1";
            this.tbTransParam1.Size = new System.Drawing.Size(40, 20);
            this.tbTransParam1.TabIndex = 37;
            // 
            // tbTransParam0
            // 
            this.tbTransParam0.Location = new System.Drawing.Point(80, 79);
            this.tbTransParam0.Name = "tbTransParam0";
            this.tbTransParam0.Size = new System.Drawing.Size(40, 20);
            this.tbTransParam0.TabIndex = 36;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(57, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = "[0]";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(124, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "[1]";
            // 
            // tbEndPoint1
            // 
            this.tbEndPoint1.Location = new System.Drawing.Point(149, 39);
            this.tbEndPoint1.Name = "tbEndPoint1";
            this.tbEndPoint1.Size = new System.Drawing.Size(40, 20);
            this.tbEndPoint1.TabIndex = 32;
            // 
            // tbEndPoint0
            // 
            this.tbEndPoint0.Location = new System.Drawing.Point(80, 39);
            this.tbEndPoint0.Name = "tbEndPoint0";
            this.tbEndPoint0.Size = new System.Drawing.Size(40, 20);
            this.tbEndPoint0.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "[0]";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "EndPoints";
            // 
            // tbAuxPoint1
            // 
            this.tbAuxPoint1.Location = new System.Drawing.Point(148, 16);
            this.tbAuxPoint1.Name = "tbAuxPoint1";
            this.tbAuxPoint1.Size = new System.Drawing.Size(40, 20);
            this.tbAuxPoint1.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(124, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "[1]";
            // 
            // tbAuxPoint0
            // 
            this.tbAuxPoint0.Location = new System.Drawing.Point(80, 16);
            this.tbAuxPoint0.Name = "tbAuxPoint0";
            this.tbAuxPoint0.Size = new System.Drawing.Size(40, 20);
            this.tbAuxPoint0.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "[0]";
            // 
            // lblAuxPoints
            // 
            this.lblAuxPoints.AutoSize = true;
            this.lblAuxPoints.Location = new System.Drawing.Point(4, 19);
            this.lblAuxPoints.Name = "lblAuxPoints";
            this.lblAuxPoints.Size = new System.Drawing.Size(54, 13);
            this.lblAuxPoints.TabIndex = 0;
            this.lblAuxPoints.Text = "AuxPoints";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(591, 38);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(40, 23);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // GroupAxisManagmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "GroupAxisManagmentControl";
            this.Size = new System.Drawing.Size(636, 107);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.TextBox tbJerk;
        private System.Windows.Forms.TextBox tbDec;
        private System.Windows.Forms.TextBox tbAcc;
        private System.Windows.Forms.Label lblJerk;
        private System.Windows.Forms.Label lblDec;
        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.Label lblBufMode;
        private System.Windows.Forms.ComboBox cmbBuffMode;
        private System.Windows.Forms.ComboBox cmbCoordSystem;
        private System.Windows.Forms.Label lblCoordSystem;
        private System.Windows.Forms.TextBox tbVelocity;
        private System.Windows.Forms.Label lblVel;
        private System.Windows.Forms.ComboBox cmbTransMode;
        private System.Windows.Forms.Label lblTransMode;
        private System.Windows.Forms.TextBox tbSuperimposed;
        private System.Windows.Forms.Label lblSuperImp;
        private System.Windows.Forms.Panel groupBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbTransParam1;
        private System.Windows.Forms.TextBox tbTransParam0;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbEndPoint1;
        private System.Windows.Forms.TextBox tbEndPoint0;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbAuxPoint1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbAuxPoint0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAuxPoints;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
    }
}
