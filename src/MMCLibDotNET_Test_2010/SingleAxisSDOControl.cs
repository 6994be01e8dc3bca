/*
 * Gives a panel for one axis where the user sends a text command and gets back an integer or
 * float, or reads and writes an object entry addressed by a hex index and subindex as one of six
 * value types. Init stores the connection data and host panel, subscribes OnDataChange to the
 * connection's change event and runs it once, so the four action buttons match the connection
 * state from the start. Each click handler reads the text boxes and calls the axis object held by
 * ConnectData. It then writes the result back, or shows the MMCException text or a short message
 * for input that fails to parse.
 */
using System;
using System.Windows.Forms;
using GMAS_Lib_test;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using System.Globalization;

namespace MMCLibDotNET_Test_2010
{
    public partial class SingleAxisSDOControl : UserControl, IParentPanel
    {
        public SingleAxisSDOControl()
        {
            InitializeComponent();
        }

        #region IParentPanel Members
        /// <summary>
        /// Reached only through ConnectData; stays null until Init runs.
        /// </summary>
        private ConnectivityData connectData = null;

        public GMAS_Lib_test.ConnectivityData ConnectData
        {
            get { return connectData; }
            set { connectData = value; }
        }

        /// <summary>
        /// Returns the panel passed to Init, or null if Init has not run.
        /// </summary>
        public System.Windows.Forms.Panel GetPanel()
        {
            return panel;
        }

        public void Init(ConnectivityData data, System.Windows.Forms.Panel pnl)
        {
            ConnectData = data;
            panel = pnl;
            // Subscribing keeps later changes flowing in, and the direct call sets the buttons for
            // the current state without waiting for a change.
            ConnectData.OnDataChange += new ConnectivityData.DataChange(OnDataChange);
            OnDataChange();
        }

        #endregion

        private void OnDataChange()
        {
            // All four buttons share one condition: the connection must report valid and hold an
            // axis object, because every handler goes through ConnectData.SingleAxis.
            if (false == ConnectData.IsValid || null == ConnectData.SingleAxis)
            {
                buttonSend.Enabled = false;
                buttonSendFl.Enabled = false;
                buttonReadSDO.Enabled = false;
                buttonWriteSDO.Enabled = false;
                
            }
            else
            {
                buttonSend.Enabled = true;
                buttonSendFl.Enabled = true;
                buttonReadSDO.Enabled = true;
                buttonWriteSDO.Enabled = true;
            }
        }


        private void OnSendClicked(object sender, EventArgs e)
        {
            try
            {
                // The command text is sent as typed, and the integer reply is shown with invariant
                // formatting so the digits do not depend on the user's locale.
                int ret = ConnectData.SingleAxis.SendIntCmdViaSDO(textBoxCmd.Text, 1000);
                textBoxRes.Text = ret.ToString(CultureInfo.InvariantCulture);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
        }

        private void OnSendFlClicked(object sender, EventArgs e)
        {
            try
            {
                // Same path as the integer send, but the reply is a float shown with invariant
                // culture, so 1.5 appears with a dot even where the locale uses a comma.
                float ret = ConnectData.SingleAxis.SendFloatCmdViaSDO(textBoxCmd.Text, 1000);
                textBoxRes.Text = ret.ToString(CultureInfo.InvariantCulture);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
        }

        private void buttonReadSDO_Click(object sender, EventArgs e)
        {
            try
            {
                // read SDO value
                ushort Index = UInt16.Parse(textBoxIndex.Text,NumberStyles.AllowHexSpecifier);
                // Both address fields are hex without a prefix: "606D" gives 0x606D = 24685, while
                // "0x606D" throws FormatException. A subindex past FF, such as "100" (256),
                // overflows a byte. Both cases end in the Invalid Value box, and nothing is read.
                byte SubIndex = byte.Parse(textBoxSubIndex.Text,NumberStyles.AllowHexSpecifier);
                // The combo text picks which out-type overload of UploadSDO runs; typed text that
                // matches none of the six cases falls through the switch and leaves the value box
                // unchanged.
                switch (comboBoxType.Text)
                {
                    case "Byte" :
                        byte b;
                        ConnectData.SingleAxis.UploadSDO(Index, SubIndex, out b, 500);
                        textBoxVal.Text = b.ToString(CultureInfo.InvariantCulture);
                        break;
                    case "Int16" :
                        short s;
                        ConnectData.SingleAxis.UploadSDO(Index, SubIndex, out s, 500);
                        textBoxVal.Text = s.ToString(CultureInfo.InvariantCulture);
                        break;
                    case "UInt16" :
                        ushort us;
                        ConnectData.SingleAxis.UploadSDO(Index, SubIndex, out us, 500);
                        textBoxVal.Text = us.ToString(CultureInfo.InvariantCulture);
                        break;
                    case "Int32":
                        int i;
                        ConnectData.SingleAxis.UploadSDO(Index, SubIndex, out i, 500);
                        textBoxVal.Text = i.ToString(CultureInfo.InvariantCulture);
                        break;
                   case "UInt32" :
                        uint u;
                        ConnectData.SingleAxis.UploadSDO(Index, SubIndex, out u, 500);
                        textBoxVal.Text = u.ToString(CultureInfo.InvariantCulture);
                        break;
                    case "Float" :
                        float f;
                        ConnectData.SingleAxis.UploadSDO(Index, SubIndex, out f, 500);
                        textBoxVal.Text = f.ToString(CultureInfo.InvariantCulture);
                        break;

                }
     

            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // Covers bad hex in the address fields; exception types other than these and
                // MMCException are not caught here.
                MessageBox.Show("Invalid Value");
            }
        }

        private void buttonWriteSDO_Click(object sender, EventArgs e)
        {
            try
            {
                // write SDO value
                ushort Index = UInt16.Parse(textBoxIndex.Text, NumberStyles.AllowHexSpecifier);
                // Index and subindex follow the same hex rules as in the read handler, and they
                // are parsed before the value.
                byte SubIndex = byte.Parse(textBoxSubIndex.Text, NumberStyles.AllowHexSpecifier);
                switch (comboBoxType.Text)
                {
                    case "Byte":
                        // Integer values are parsed as decimal with the current culture, unlike
                        // the hex address; "300" for Byte overflows, shows Invalid Value, and
                        // nothing is sent.
                        byte b = byte.Parse(textBoxVal.Text);
                        ConnectData.SingleAxis.DownloadSDO(Index, SubIndex, b, 500);
                        break;
                    case "Int16":
                        { 
                            short s = short.Parse(textBoxVal.Text);
                            ConnectData.SingleAxis.DownloadSDO(Index, SubIndex, s, 500);
                        }
                        break;
                    case "UInt16":
                        ushort us = ushort.Parse(textBoxVal.Text);
                        ConnectData.SingleAxis.DownloadSDO(Index, SubIndex, us, 500);
                        break;
                    case "Int32":
                        {
                              int i = int.Parse(textBoxVal.Text);
                              ConnectData.SingleAxis.DownloadSDO(Index, SubIndex, i, 500);
                        }
                            break;
                    case "UInt32":
                        uint u = uint.Parse(textBoxVal.Text);
                        ConnectData.SingleAxis.DownloadSDO(Index, SubIndex, u, 500);
                        break;
                    case "Float":
                        // Only the float value uses invariant culture, so it needs a dot as
                        // decimal separator, such as "2.5", whatever the user's locale.
                        float f = float.Parse(textBoxVal.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                        ConnectData.SingleAxis.DownloadSDO(Index, SubIndex, f, 500);
                        break;

                }
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Invalid Value");
            }
        }


    }
}
