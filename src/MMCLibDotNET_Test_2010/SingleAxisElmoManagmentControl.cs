/*
 * A WinForms panel that sends Elmo drive commands to the single axis held in a shared
 * ConnectivityData: execute a label, set or read an array element, set or read a parameter, call a
 * command, and wait on a condition. Init must run first: it stores the data object and panel and
 * subscribes to the data's change event. Each click handler turns a text box into a byte array,
 * parses any numeric fields and calls the SingleAxis method. An MMCException is shown in a message
 * box; on success, set handlers write a line via ToOutput, and read handlers increment the shared
 * AsyncRequest counter.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class SingleAxisElmoManagmentControl : UserControl,IParentPanel
    {
        #region private members

		private Panel panel;
		private ConnectivityData connectData;
        private Label label6;
        private TextBox tbArrIndex;
        private TextBox tbLabel;
        private Label label5;
        private Button btnExecuteLabel;
        private TextBox tbArrName;
        private Label label4;
        private Button btnSetArr;
        private TextBox tbValue;
        private Label lblValue;
        private Button btnSetParam;
        private TextBox tbParamName;
        private Label label2;
        private TextBox tbParamValue;
        private Label label3;
        private TextBox tbCmd;
        private Button btnCallCommand;
        private Panel groupBox1;
        private Label label1;
        private Button btnGetParam;
        private Button btnGetArrayValue;
        private Label label7;
        private Button btnWaitFor;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public SingleAxisElmoManagmentControl()
        {
            InitializeComponent();
        }

        #region Interface Methods

		public ConnectivityData ConnectData
		{
			get { return connectData; }
			set { connectData = value; }
		}

		public Panel GetPanel()
		{ 
			return panel;
		}

		/// <summary>
		/// ConnectData_OnDataChange is subscribed first and then called once directly, so the
		/// buttons match the data's current state before any later change event fires.
		/// </summary>
		public void Init(ConnectivityData data, Panel pnl)
		{
			ConnectData = data;
			panel = pnl;
			ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
			ConnectData_OnDataChange();
		}
        #endregion

        #region private methods
		private void ConnectData_OnDataChange()
		{
			// The buttons are disabled when the data is invalid or has no axis; btnWaitFor is not
			// toggled here and guards itself on click instead.
			if(!ConnectData.IsValid || ConnectData.SingleAxis == null)
				EnableButtons(false);
			else
				EnableButtons(true);
		}

		private void EnableButtons(bool enable)
		{
			btnExecuteLabel.Enabled = enable;
			btnSetArr.Enabled = enable;
            btnSetParam.Enabled = enable;
            btnCallCommand.Enabled = enable;
            btnGetParam.Enabled = enable;
            btnGetArrayValue.Enabled = enable;
		}

        
        #endregion

        #region protected methods

        private void OnLoad(object sender, EventArgs e)
        {
            this.Visible = true;
            this.Dock = DockStyle.Fill;
        }
        #endregion

        #region events

        private void btnExecuteLabel_Click(object sender, EventArgs e)
		{
			// Each character is cast to a byte, keeping only its low 8 bits, so "AB" becomes {65,
			// 66}.
			byte[] label = new byte[tbLabel.Text.Length];
			label.Initialize();
			for(int i = 0; i < label.Length; i++)
			{
				label[i] = (byte) tbLabel.Text[i];
			}

			try
			{
				// The length is cast to byte; in the default unchecked context a label of 300
				// characters would pass 44.
				ConnectData.SingleAxis.ElmoExecute(label, (byte) label.Length);
			}
			catch (MMCException ex)
			{
				MessageBox.Show(ex.ToString(),"MMC Exception");
				return;
			}
			string str = "Elmo Execute command successfully Accepted.";
			ConnectData.ToOutput(str);
		}

		private void btnSetArr_Click(object sender, EventArgs e)
		{
			byte[] name = new byte[tbArrName.Text.Length];
			name.Initialize();
			for(int i = 0; i < name.Length; i++)
			{
				name[i] = (byte) tbArrName.Text[i];
			}

			short index;
			// An index outside the short range (-32768 to 32767) or non-numeric text stops the
			// command with a message.
			if(!short.TryParse(tbArrIndex.Text, out index))
			{
				MessageBox.Show("Invalid Index");
				return;
			}

			int value;
			// The value is tried as int first: "12" parses as int and the int overload is used,
			// while "12.5" fails int but passes float, so the float overload is used.
			bool type_int = true;
			if(!int.TryParse(tbValue.Text, out value))
			{
				type_int = false;
			}

			float value_float;
			// The float parse also acts as the validity check for both types: "abc" fails both
			// parses and the command is not sent.
			if(!float.TryParse(tbValue.Text, out value_float))
			{
				MessageBox.Show("Invalid Value "+tbValue.Text);
				return;
			}

			try
			{
				if(type_int)
					ConnectData.SingleAxis.ElmoSetAsyncArray(name, index, ref value);
				else
				{
					ConnectData.SingleAxis.ElmoSetAsyncArray(name, index, ref value_float);
				}
					
			}
			catch (MMCException ex)
			{
				MessageBox.Show(ex.ToString(),"MMC Exception");
				return;
			}
			string str = "Elmo SetArray command successfully Accepted.";
			ConnectData.ToOutput(str);

		}

		private void btnGetArrayValue_Click(object sender, EventArgs e)
		{
			// An empty array name returns silently here, whereas the set handlers send whatever
			// the text holds.
			if(tbArrName == null || tbArrName.Text.Length == 0)
				return;

			byte[] name = new byte[tbArrName.Text.Length];
			name.Initialize();
			for(int i = 0; i < name.Length; i++)
			{
				name[i] = (byte) tbArrName.Text[i];
			}

			short index;
			if(!short.TryParse(tbArrIndex.Text, out index))
			{
				MessageBox.Show("Invalid Index");
				return;
			}

			try
			{
				// IsValid is checked, but SingleAxis is not. AsyncRequest is only incremented
				// after the request call returns, so a thrown MMCException leaves the counter
				// unchanged.
				if (ConnectData.IsValid )
				{
					ConnectData.SingleAxis.ElmoGetAsyncIntArray(name, index);
					ConnectData.AsyncRequest ++;
				}
			}
			catch (MMCException ex)
			{
				MessageBox.Show(ex.ToString(),"MMC Exception");
			}

		}

		private void btnSetParam_Click(object sender, EventArgs e)
		{
			byte[] name = new byte[tbParamName.Text.Length];
			name.Initialize();
			for(int i = 0; i < name.Length; i++)
			{
				name[i] = (byte) tbParamName.Text[i];
			}

			int value;
			if(!int.TryParse(tbParamValue.Text, out value))
			{
				MessageBox.Show("Invalid Value");
				return;
			}

			try
			{
				ConnectData.SingleAxis.ElmoSetAsyncParam(name, ref value);
			}
			catch (MMCException ex)
			{
				MessageBox.Show(ex.ToString(),"MMC Exception");
				return;
			}
			string str = "Elmo SetParam command successfully Accepted.";
			ConnectData.ToOutput(str);
		}

		private void btnGetParam_Click(object sender, EventArgs e)
		{
			// An empty parameter name returns without a message.
			if(tbParamName == null || tbParamName.Text.Length == 0)
				return;

			byte[] name = new byte[tbParamName.Text.Length];
			name.Initialize();
			for(int i = 0; i < name.Length; i++)
			{
				name[i] = (byte) tbParamName.Text[i];
			}

			try
			{
                if (ConnectData.IsValid )
                {
                    // As with the array read, AsyncRequest is incremented only after the request
                    // call returns without an exception.
                    ConnectData.SingleAxis.ElmoGetAsyncIntParam(name);
                    ConnectData.AsyncRequest++;
                }
			}
			catch (MMCException ex)
			{
				MessageBox.Show(ex.ToString(),"MMC Exception");
			}
		}

		private void btnCallCommand_Click(object sender, EventArgs e)
		{
			byte[] cmd = new byte[tbCmd.Text.Length];
			cmd.Initialize();
			for(int i = 0; i < cmd.Length; i++)
			{
				cmd[i] = (byte) tbCmd.Text[i];
			}

			try
			{
				// No ToOutput line is written on success here, unlike the set handlers.
				ConnectData.SingleAxis.ElmoCallAsync(cmd);
			}
			catch (MMCException ex)
			{
				MessageBox.Show(ex.ToString(),"MMC Exception");
			}
		}

		private void btnWaitFor_Click(object sender, EventArgs e)
		{
			// This is the only handler that checks ConnectData for null, because btnWaitFor is not
			// disabled by EnableButtons.
			if(ConnectData == null || ConnectData.SingleAxis == null)
				return;
			// The condition arguments are fixed in code, not read from the text boxes: a position
			// of 456.321 with a less-than comparison, direction 35, window 0, count 1 and status
			// period 1.
			double ExpectedPosition = 456.321;
			int Direction = 35;
			int Window = 0;
			MC_CONDITIONFB_OPERATION_TYPE Operation = MC_CONDITIONFB_OPERATION_TYPE.MC_CONDITIONFB_LESS_THAN;
			ushort NotSuccessfulCount = 1;
			byte StatusPeriod = 1;
			try
			{
				ConnectData.SingleAxis.WaitUntilConditionFB(ExpectedPosition, Direction, Window, Operation, NotSuccessfulCount,
					 StatusPeriod);
			}
			catch (MMCException ex)
			{
				MessageBox.Show(ex.ToString(), "MMC Exception");
			}
		}
		#endregion

        #region Class Existing Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not from a finalizer; the
            // base class always runs.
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
            this.label6 = new System.Windows.Forms.Label();
            this.tbArrIndex = new System.Windows.Forms.TextBox();
            this.tbLabel = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnExecuteLabel = new System.Windows.Forms.Button();
            this.tbArrName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSetArr = new System.Windows.Forms.Button();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.btnSetParam = new System.Windows.Forms.Button();
            this.tbParamName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbParamValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCmd = new System.Windows.Forms.TextBox();
            this.btnCallCommand = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.btnGetArrayValue = new System.Windows.Forms.Button();
            this.btnGetParam = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnWaitFor = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "Label Name";
            // 
            // tbArrIndex
            // 
            this.tbArrIndex.Location = new System.Drawing.Point(250, 57);
            this.tbArrIndex.Name = "tbArrIndex";
            this.tbArrIndex.Size = new System.Drawing.Size(50, 20);
            this.tbArrIndex.TabIndex = 40;
            // 
            // tbLabel
            // 
            this.tbLabel.Location = new System.Drawing.Point(86, 23);
            this.tbLabel.Name = "tbLabel";
            this.tbLabel.Size = new System.Drawing.Size(100, 20);
            this.tbLabel.TabIndex = 35;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 39;
            this.label5.Text = "Index";
            // 
            // btnExecuteLabel
            // 
            this.btnExecuteLabel.BackColor = System.Drawing.Color.White;
            this.btnExecuteLabel.Location = new System.Drawing.Point(245, 19);
            this.btnExecuteLabel.Name = "btnExecuteLabel";
            this.btnExecuteLabel.Size = new System.Drawing.Size(55, 23);
            this.btnExecuteLabel.TabIndex = 34;
            this.btnExecuteLabel.Text = "Execute";
            this.btnExecuteLabel.UseVisualStyleBackColor = false;
            this.btnExecuteLabel.Click += new System.EventHandler(this.btnExecuteLabel_Click);
            // 
            // tbArrName
            // 
            this.tbArrName.Location = new System.Drawing.Point(86, 57);
            this.tbArrName.Name = "tbArrName";
            this.tbArrName.Size = new System.Drawing.Size(100, 20);
            this.tbArrName.TabIndex = 38;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 37;
            this.label4.Text = "Array Name";
            // 
            // btnSetArr
            // 
            this.btnSetArr.BackColor = System.Drawing.Color.White;
            this.btnSetArr.Location = new System.Drawing.Point(498, 49);
            this.btnSetArr.Name = "btnSetArr";
            this.btnSetArr.Size = new System.Drawing.Size(65, 23);
            this.btnSetArr.TabIndex = 36;
            this.btnSetArr.Text = "Set Array";
            this.btnSetArr.UseVisualStyleBackColor = false;
            this.btnSetArr.Click += new System.EventHandler(this.btnSetArr_Click);
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(366, 53);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(50, 20);
            this.tbValue.TabIndex = 43;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(308, 58);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(34, 13);
            this.lblValue.TabIndex = 42;
            this.lblValue.Text = "Value";
            // 
            // btnSetParam
            // 
            this.btnSetParam.BackColor = System.Drawing.Color.White;
            this.btnSetParam.Location = new System.Drawing.Point(498, 76);
            this.btnSetParam.Name = "btnSetParam";
            this.btnSetParam.Size = new System.Drawing.Size(65, 20);
            this.btnSetParam.TabIndex = 44;
            this.btnSetParam.Text = "Set Param";
            this.btnSetParam.UseVisualStyleBackColor = false;
            this.btnSetParam.Click += new System.EventHandler(this.btnSetParam_Click);
            // 
            // tbParamName
            // 
            this.tbParamName.Location = new System.Drawing.Point(86, 81);
            this.tbParamName.Name = "tbParamName";
            this.tbParamName.Size = new System.Drawing.Size(100, 20);
            this.tbParamName.TabIndex = 46;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Param Name";
            // 
            // tbParamValue
            // 
            this.tbParamValue.Location = new System.Drawing.Point(249, 81);
            this.tbParamValue.Name = "tbParamValue";
            this.tbParamValue.Size = new System.Drawing.Size(50, 20);
            this.tbParamValue.TabIndex = 48;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(209, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "Value";
            // 
            // tbCmd
            // 
            this.tbCmd.Location = new System.Drawing.Point(368, 18);
            this.tbCmd.Name = "tbCmd";
            this.tbCmd.Size = new System.Drawing.Size(50, 20);
            this.tbCmd.TabIndex = 50;
            // 
            // btnCallCommand
            // 
            this.btnCallCommand.BackColor = System.Drawing.Color.White;
            this.btnCallCommand.Location = new System.Drawing.Point(427, 17);
            this.btnCallCommand.Name = "btnCallCommand";
            this.btnCallCommand.Size = new System.Drawing.Size(60, 23);
            this.btnCallCommand.TabIndex = 49;
            this.btnCallCommand.Text = "Call Cmd";
            this.btnCallCommand.UseVisualStyleBackColor = false;
            this.btnCallCommand.Click += new System.EventHandler(this.btnCallCommand_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnWaitFor);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnGetArrayValue);
            this.groupBox1.Controls.Add(this.btnGetParam);
            this.groupBox1.Controls.Add(this.tbCmd);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnSetParam);
            this.groupBox1.Controls.Add(this.btnCallCommand);
            this.groupBox1.Controls.Add(this.tbValue);
            this.groupBox1.Controls.Add(this.lblValue);
            this.groupBox1.Controls.Add(this.btnSetArr);
            this.groupBox1.Controls.Add(this.btnExecuteLabel);
            this.groupBox1.Location = new System.Drawing.Point(5, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 106);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.Text = "Async Set ELMO Commands";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(-1, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 13);
            this.label7.TabIndex = 57;
            this.label7.Text = "Sync Set Elmo Commands";
            // 
            // btnGetArrayValue
            // 
            this.btnGetArrayValue.BackColor = System.Drawing.Color.White;
            this.btnGetArrayValue.Location = new System.Drawing.Point(427, 50);
            this.btnGetArrayValue.Name = "btnGetArrayValue";
            this.btnGetArrayValue.Size = new System.Drawing.Size(65, 23);
            this.btnGetArrayValue.TabIndex = 54;
            this.btnGetArrayValue.Text = "Get Array";
            this.btnGetArrayValue.UseVisualStyleBackColor = false;
            this.btnGetArrayValue.Click += new System.EventHandler(this.btnGetArrayValue_Click);
            // 
            // btnGetParam
            // 
            this.btnGetParam.BackColor = System.Drawing.Color.White;
            this.btnGetParam.Location = new System.Drawing.Point(427, 76);
            this.btnGetParam.Name = "btnGetParam";
            this.btnGetParam.Size = new System.Drawing.Size(65, 20);
            this.btnGetParam.TabIndex = 53;
            this.btnGetParam.Text = "Get Param";
            this.btnGetParam.UseVisualStyleBackColor = false;
            this.btnGetParam.Click += new System.EventHandler(this.btnGetParam_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(310, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "Command";
            // 
            // btnWaitFor
            // 
            this.btnWaitFor.BackColor = System.Drawing.Color.White;
            this.btnWaitFor.Location = new System.Drawing.Point(515, 17);
            this.btnWaitFor.Name = "btnWaitFor";
            this.btnWaitFor.Size = new System.Drawing.Size(75, 23);
            this.btnWaitFor.TabIndex = 58;
            this.btnWaitFor.Text = "Wait For";
            this.btnWaitFor.UseVisualStyleBackColor = false;
            this.btnWaitFor.Click += new System.EventHandler(this.btnWaitFor_Click);
            // 
            // SingleAxisElmoManagmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tbParamValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbParamName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbArrIndex);
            this.Controls.Add(this.tbLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbArrName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Name = "SingleAxisElmoManagmentControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.Load += new System.EventHandler(this.OnLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
