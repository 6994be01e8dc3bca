namespace MMCLibDotNET_Test_2010
{
    partial class UserCommandControl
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
            this.textBoxProgram = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonIsExist = new System.Windows.Forms.Button();
            this.buttonIsRunning = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonIsAnyGEXE = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxProgram
            // 
            this.textBoxProgram.Location = new System.Drawing.Point(69, 13);
            this.textBoxProgram.Name = "textBoxProgram";
            this.textBoxProgram.Size = new System.Drawing.Size(480, 20);
            this.textBoxProgram.TabIndex = 0;
            this.textBoxProgram.Text = "infiloop.gexe";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Program:";
            // 
            // buttonStart
            // 
            this.buttonStart.ForeColor = System.Drawing.Color.ForestGreen;
            this.buttonStart.Location = new System.Drawing.Point(69, 39);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 2;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.buttonStop.Location = new System.Drawing.Point(150, 39);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(75, 23);
            this.buttonStop.TabIndex = 3;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonIsExist
            // 
            this.buttonIsExist.Location = new System.Drawing.Point(231, 39);
            this.buttonIsExist.Name = "buttonIsExist";
            this.buttonIsExist.Size = new System.Drawing.Size(75, 23);
            this.buttonIsExist.TabIndex = 4;
            this.buttonIsExist.Text = "Is Exist";
            this.buttonIsExist.UseVisualStyleBackColor = true;
            this.buttonIsExist.Click += new System.EventHandler(this.buttonIsExist_Click);
            // 
            // buttonIsRunning
            // 
            this.buttonIsRunning.Location = new System.Drawing.Point(312, 39);
            this.buttonIsRunning.Name = "buttonIsRunning";
            this.buttonIsRunning.Size = new System.Drawing.Size(75, 23);
            this.buttonIsRunning.TabIndex = 5;
            this.buttonIsRunning.Text = "Is Running";
            this.buttonIsRunning.UseVisualStyleBackColor = true;
            this.buttonIsRunning.Click += new System.EventHandler(this.buttonIsRunning_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.ForeColor = System.Drawing.Color.DarkRed;
            this.buttonDelete.Location = new System.Drawing.Point(474, 39);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 6;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonIsAnyGEXE
            // 
            this.buttonIsAnyGEXE.Location = new System.Drawing.Point(393, 39);
            this.buttonIsAnyGEXE.Name = "buttonIsAnyGEXE";
            this.buttonIsAnyGEXE.Size = new System.Drawing.Size(75, 23);
            this.buttonIsAnyGEXE.TabIndex = 7;
            this.buttonIsAnyGEXE.Text = "Is Any Gexe";
            this.buttonIsAnyGEXE.UseVisualStyleBackColor = true;
            this.buttonIsAnyGEXE.Click += new System.EventHandler(this.buttonIsAnyGEXE_Click);
            // 
            // UserCommandControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.Controls.Add(this.buttonIsAnyGEXE);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonIsRunning);
            this.Controls.Add(this.buttonIsExist);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxProgram);
            this.Name = "UserCommandControl";
            this.Size = new System.Drawing.Size(642, 110);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxProgram;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonIsExist;
        private System.Windows.Forms.Button buttonIsRunning;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonIsAnyGEXE;
    }
}
