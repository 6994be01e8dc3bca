/*
 * A panel that reads and writes named drive parameters and array elements on the single axis
 * through the Elmo calls of SingleAxis. Names are sent as ASCII bytes of the text box contents.
 * The set and get buttons share the name boxes, and both array buttons use the index box. Init
 * binds to the shared ConnectivityData, whose OnDataChange event controls all four buttons. Parse
 * failures and MMCExceptions are shown in message boxes and stop before the output line.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class SingleAxisSyncElmoManagmentControl : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private Label label2;
        private TextBox tbParamName;
        private Label label3;
        private TextBox tbParamValue;
        private Button btnSetParam;
        private Button btnGetParam;
        private Label label4;
        private TextBox tbArrName;
        private Label label5;
        private TextBox tbArrIndex;
        private Label lblValue;
        private TextBox tbValue;
        private Button btnSetArr;
        private Button btnGetArrayValue;
        private System.ComponentModel.IContainer components = null;

        public SingleAxisSyncElmoManagmentControl()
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
            ConnectData_OnDataChange();
        }

        private void ConnectData_OnDataChange()
        {
            // Uses the same enable rule as the other panels, computed once and applied to all four
            // buttons.
            bool enable = ConnectData.IsValid && ConnectData.SingleAxis != null;
            btnSetParam.Enabled = enable;
            btnGetParam.Enabled = enable;
            btnSetArr.Enabled = enable;
            btnGetArrayValue.Enabled = enable;
        }

        private void btnSetParam_Click(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(tbParamValue.Text, out value))
            {
                MessageBox.Show("Invalid Value");
                return;
            }
            try
            {
                // ASCII encoding turns any non-ASCII character in the name into '?' before it is
                // sent.
                ConnectData.SingleAxis.ElmoSetParam(Encoding.ASCII.GetBytes(tbParamName.Text), value);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("Elmo SetParam " + tbParamName.Text + " = " + value + " done.");
        }

        /// <summary>
        /// The name is not checked. The return in the catch keeps value from being used when the
        /// read fails, which the compiler also needs for definite assignment.
        /// </summary>
        private void btnGetParam_Click(object sender, EventArgs e)
        {
            int value;
            try
            {
                value = ConnectData.SingleAxis.ElmoGetIntParam(Encoding.ASCII.GetBytes(tbParamName.Text));
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("Elmo GetParam " + tbParamName.Text + " = " + value);
        }

        private void btnSetArr_Click(object sender, EventArgs e)
        {
            short index;
            // The index must fit a short, from -32768 to 32767, so "40000" fails and shows Invalid
            // Index.
            if (!short.TryParse(tbArrIndex.Text, out index))
            {
                MessageBox.Show("Invalid Index");
                return;
            }
            int value;
            // Initialized because float.TryParse is skipped when the int parse succeeds, so the
            // compiler cannot otherwise see it assigned.
            float value_float = 0;
            // Int is tried first: "5" takes the int overload, "2.5" fails as int and takes the
            // float overload with 2.5, and "x" fails both.
            bool type_int = int.TryParse(tbValue.Text, out value);
            if (!type_int && !float.TryParse(tbValue.Text, out value_float))
            {
                MessageBox.Show("Invalid Value");
                return;
            }
            try
            {
                if (type_int)
                    ConnectData.SingleAxis.ElmoSetArray(Encoding.ASCII.GetBytes(tbArrName.Text), index, value);
                else
                    ConnectData.SingleAxis.ElmoSetArray(Encoding.ASCII.GetBytes(tbArrName.Text), index, value_float);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // Echoes the raw text box contents, not the parsed number.
            ConnectData.ToOutput("Elmo SetArray " + tbArrName.Text + "[" + index + "] = " + tbValue.Text + " done.");
        }

        private void btnGetArrayValue_Click(object sender, EventArgs e)
        {
            short index;
            if (!short.TryParse(tbArrIndex.Text, out index))
            {
                MessageBox.Show("Invalid Index");
                return;
            }
            int value;
            try
            {
                // Reads the element as int, whichever overload was used to write it.
                value = ConnectData.SingleAxis.ElmoGetIntArray(Encoding.ASCII.GetBytes(tbArrName.Text), index);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput("Elmo GetArray " + tbArrName.Text + "[" + index + "] = " + value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the two rows of controls and wires the four Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.tbParamName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbParamValue = new System.Windows.Forms.TextBox();
            this.btnSetParam = new System.Windows.Forms.Button();
            this.btnGetParam = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbArrName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbArrIndex = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.btnSetArr = new System.Windows.Forms.Button();
            this.btnGetArrayValue = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Param Name";
            // 
            // tbParamName
            // 
            this.tbParamName.Location = new System.Drawing.Point(86, 19);
            this.tbParamName.Name = "tbParamName";
            this.tbParamName.Size = new System.Drawing.Size(100, 20);
            this.tbParamName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(209, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Value";
            // 
            // tbParamValue
            // 
            this.tbParamValue.Location = new System.Drawing.Point(249, 19);
            this.tbParamValue.Name = "tbParamValue";
            this.tbParamValue.Size = new System.Drawing.Size(50, 20);
            this.tbParamValue.TabIndex = 3;
            // 
            // btnSetParam
            // 
            this.btnSetParam.BackColor = System.Drawing.Color.White;
            this.btnSetParam.Location = new System.Drawing.Point(427, 17);
            this.btnSetParam.Name = "btnSetParam";
            this.btnSetParam.Size = new System.Drawing.Size(65, 23);
            this.btnSetParam.TabIndex = 4;
            this.btnSetParam.Text = "Set Param";
            this.btnSetParam.UseVisualStyleBackColor = false;
            this.btnSetParam.Click += new System.EventHandler(this.btnSetParam_Click);
            // 
            // btnGetParam
            // 
            this.btnGetParam.BackColor = System.Drawing.Color.White;
            this.btnGetParam.Location = new System.Drawing.Point(498, 17);
            this.btnGetParam.Name = "btnGetParam";
            this.btnGetParam.Size = new System.Drawing.Size(65, 23);
            this.btnGetParam.TabIndex = 5;
            this.btnGetParam.Text = "Get Param";
            this.btnGetParam.UseVisualStyleBackColor = false;
            this.btnGetParam.Click += new System.EventHandler(this.btnGetParam_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Array Name";
            // 
            // tbArrName
            // 
            this.tbArrName.Location = new System.Drawing.Point(86, 61);
            this.tbArrName.Name = "tbArrName";
            this.tbArrName.Size = new System.Drawing.Size(100, 20);
            this.tbArrName.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(209, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Index";
            // 
            // tbArrIndex
            // 
            this.tbArrIndex.Location = new System.Drawing.Point(249, 61);
            this.tbArrIndex.Name = "tbArrIndex";
            this.tbArrIndex.Size = new System.Drawing.Size(50, 20);
            this.tbArrIndex.TabIndex = 9;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(310, 64);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(34, 13);
            this.lblValue.TabIndex = 10;
            this.lblValue.Text = "Value";
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(350, 61);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(50, 20);
            this.tbValue.TabIndex = 11;
            // 
            // btnSetArr
            // 
            this.btnSetArr.BackColor = System.Drawing.Color.White;
            this.btnSetArr.Location = new System.Drawing.Point(427, 59);
            this.btnSetArr.Name = "btnSetArr";
            this.btnSetArr.Size = new System.Drawing.Size(65, 23);
            this.btnSetArr.TabIndex = 12;
            this.btnSetArr.Text = "Set Array";
            this.btnSetArr.UseVisualStyleBackColor = false;
            this.btnSetArr.Click += new System.EventHandler(this.btnSetArr_Click);
            // 
            // btnGetArrayValue
            // 
            this.btnGetArrayValue.BackColor = System.Drawing.Color.White;
            this.btnGetArrayValue.Location = new System.Drawing.Point(498, 59);
            this.btnGetArrayValue.Name = "btnGetArrayValue";
            this.btnGetArrayValue.Size = new System.Drawing.Size(65, 23);
            this.btnGetArrayValue.TabIndex = 13;
            this.btnGetArrayValue.Text = "Get Array";
            this.btnGetArrayValue.UseVisualStyleBackColor = false;
            this.btnGetArrayValue.Click += new System.EventHandler(this.btnGetArrayValue_Click);
            // 
            // SingleAxisSyncElmoManagmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnGetArrayValue);
            this.Controls.Add(this.btnSetArr);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.tbArrIndex);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbArrName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnGetParam);
            this.Controls.Add(this.btnSetParam);
            this.Controls.Add(this.tbParamValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbParamName);
            this.Controls.Add(this.label2);
            this.Name = "SingleAxisSyncElmoManagmentControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
