/*
 * Looks up the description and category of an MMC error code through the connection handle. Init
 * only stores the data and panel and subscribes to nothing. As a result, the button is always
 * enabled, and the click handler checks the connection itself before parsing the code and calling
 * the library.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class MMCManagmentControl : UserControl, IParentPanel
    {
        private Panel panel;
        private ConnectivityData connectData;
        private Label label1;
        private TextBox textBoxErrorCode;
        private Button buttonGetDescription;
        private System.ComponentModel.IContainer components = null;

        public MMCManagmentControl()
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
        }

        private void buttonGetDescription_Click(object sender, EventArgs e)
        {
            // The null test comes first, so Handle is never read from a missing object. A handle
            // of 0 is refused as well.
            if ((ConnectData == null) || (ConnectData.Handle == 0))
            {
                MessageBox.Show("Invalid connection handler", "MMC Managment");
                return;
            }

            short code;
            // short.TryParse accepts -32768 to 32767, and anything else shows Invalid Value.
            if (!short.TryParse(textBoxErrorCode.Text, out code))
            {
                MessageBox.Show("Invalid Value");
                return;
            }

            string description, category;
            try
            {
                MMCConnection.GetErrorCodeDescriptionByID(ConnectData.Handle, code, 0, out description, out category);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // For code 5 this prints Error 5:, followed by the returned description and category.
            ConnectData.ToOutput(string.Format("Error {0}: {1}. Category: {2}", code, description, category));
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
            this.buttonGetDescription = new System.Windows.Forms.Button();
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
            // buttonGetDescription
            // 
            this.buttonGetDescription.Location = new System.Drawing.Point(170, 10);
            this.buttonGetDescription.Name = "buttonGetDescription";
            this.buttonGetDescription.Size = new System.Drawing.Size(100, 23);
            this.buttonGetDescription.TabIndex = 2;
            this.buttonGetDescription.Text = "Get Description";
            this.buttonGetDescription.UseVisualStyleBackColor = true;
            this.buttonGetDescription.Click += new System.EventHandler(this.buttonGetDescription_Click);
            // 
            // MMCManagmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.buttonGetDescription);
            this.Controls.Add(this.textBoxErrorCode);
            this.Controls.Add(this.label1);
            this.Name = "MMCManagmentControl";
            this.Size = new System.Drawing.Size(644, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
