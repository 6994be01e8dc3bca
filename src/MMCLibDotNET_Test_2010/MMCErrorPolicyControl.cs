/*
 * Reads and writes the reaction the G-MAS applies to a given error code. Init fills the combo box
 * with every MMC_ERROR_REACTION_ENUM value, so its items are boxed enum values. Get can therefore
 * select a returned reaction directly, and Set can cast the selection back. Both buttons share
 * ReadErrorCode for the connection check and number parsing before calling the library.
 */
using System;
using System.Windows.Forms;
using GMAS_Lib_test;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace MMCLibDotNET_Test_2010
{
    public class MMCErrorPolicyControl : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private Label label1;
        private TextBox textBoxErrorCode;
        private Label label2;
        private ComboBox comboBoxReaction;
        private Button buttonGet;
        private Button buttonSet;
        private System.ComponentModel.IContainer components = null;

        public MMCErrorPolicyControl()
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

            // Items are appended, so each further call to Init would list every reaction again.
            // Selecting index 0 gives Set a non-null item to cast.
            foreach (Object val in Enum.GetValues(typeof(MMC_ERROR_REACTION_ENUM)))
            {
                comboBoxReaction.Items.Add(val);
            }
            comboBoxReaction.SelectedIndex = 0;
        }

        // reads the error code from the text box; false without a connection or on a bad number
        private bool ReadErrorCode(out short code)
        {
            code = 0;
            // The connection is checked first, so no parse error is shown while disconnected.
            if ((ConnectData == null) || (ConnectData.Handle == 0))
            {
                MessageBox.Show("Invalid connection handler", "MMC Error Policy");
                return false;
            }
            // The code must fit a signed 16-bit value: "100" parses, while "40000" or "abc" fails
            // and shows Invalid Value.
            if (!short.TryParse(textBoxErrorCode.Text, out code))
            {
                MessageBox.Show("Invalid Value");
                return false;
            }
            return true;
        }

        private void buttonGet_Click(object sender, EventArgs e)
        {
            short code;
            if (!ReadErrorCode(out code))
                return;

            try
            {
                // The returned reaction is selected by matching it against the enum values added
                // in Init. The output line below reads that selection back.
                comboBoxReaction.SelectedItem = MMCConnection.GetErrorPolicy(ConnectData.Handle, code);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput(string.Format("Error policy of error {0}: {1}", code, comboBoxReaction.SelectedItem));
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            short code;
            if (!ReadErrorCode(out code))
                return;

            try
            {
                // The cast works because every item was added as an MMC_ERROR_REACTION_ENUM value
                // in Init.
                MMCConnection.SetErrorPolicy(ConnectData.Handle, code, (MMC_ERROR_REACTION_ENUM)comboBoxReaction.SelectedItem);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            ConnectData.ToOutput(string.Format("Error policy of error {0} set to {1}", code, comboBoxReaction.SelectedItem));
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxErrorCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxReaction = new System.Windows.Forms.ComboBox();
            this.buttonGet = new System.Windows.Forms.Button();
            this.buttonSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Error code";
            // 
            // textBoxErrorCode
            // 
            this.textBoxErrorCode.Location = new System.Drawing.Point(75, 12);
            this.textBoxErrorCode.Name = "textBoxErrorCode";
            this.textBoxErrorCode.Size = new System.Drawing.Size(80, 20);
            this.textBoxErrorCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Reaction";
            // 
            // comboBoxReaction
            // 
            this.comboBoxReaction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReaction.FormattingEnabled = true;
            this.comboBoxReaction.Location = new System.Drawing.Point(75, 44);
            this.comboBoxReaction.Name = "comboBoxReaction";
            this.comboBoxReaction.Size = new System.Drawing.Size(180, 21);
            this.comboBoxReaction.TabIndex = 3;
            // 
            // buttonGet
            // 
            this.buttonGet.Location = new System.Drawing.Point(471, 42);
            this.buttonGet.Name = "buttonGet";
            this.buttonGet.Size = new System.Drawing.Size(75, 23);
            this.buttonGet.TabIndex = 4;
            this.buttonGet.Text = "Get";
            this.buttonGet.UseVisualStyleBackColor = true;
            this.buttonGet.Click += new System.EventHandler(this.buttonGet_Click);
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(552, 42);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(75, 23);
            this.buttonSet.TabIndex = 5;
            this.buttonSet.Text = "Set";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // MMCErrorPolicyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonGet);
            this.Controls.Add(this.comboBoxReaction);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxErrorCode);
            this.Controls.Add(this.label1);
            this.Name = "MMCErrorPolicyControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
