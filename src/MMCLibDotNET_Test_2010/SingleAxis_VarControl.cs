/*
 * Provides a WinForms panel for reading and writing process-image variables and raw memory on a
 * single axis through the MMC library. Init must run before any button is used: it stores the
 * shared ConnectivityData and host panel, ties the control's Enabled state to that data's change
 * event, and fills the three combo boxes from enums. Each click handler parses its text boxes,
 * stops with a message box on the first parse failure, calls one SingleAxis method, and reports
 * the result either in tbVarValue or through ConnectData.ToOutput. The small and large variable
 * handlers share tbIndex, cmbDirection and tbVarValue, so they always act on the same index and
 * value box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public partial class SingleAxisPI_VarControl : UserControl,IParentPanel
    {
        /// <summary>
        /// Host panel handed in by Init and returned unchanged by GetPanel; null until Init runs.
        /// </summary>
        Panel panel;
        /// <summary>
        /// Shared connection state; the handlers read SingleAxis from it and send their reports
        /// through its ToOutput.
        /// </summary>
        ConnectivityData connectData;

        public SingleAxisPI_VarControl()
        {
            InitializeComponent();
        }

        public Panel GetPanel()
        {
            return panel;
        }

        public ConnectivityData ConnectData
        {
            get
            {
                return connectData;
            }
            set
            {
                connectData = value;
            }
        }

        /// <summary>
        /// Subscribes before calling the handler once, so Enabled is correct from the start and
        /// also follows later changes. The combos are filled here rather than in the constructor,
        /// so every click handler depends on Init having run: their unboxing casts of SelectedItem
        /// fail while a combo is empty.
        /// </summary>
        public void Init(ConnectivityData data,Panel pnl)
        {
            this.ConnectData = data;
            this.panel = pnl;
            connectData.OnDataChange += ConnectData_OnDataChange;
            ConnectData_OnDataChange();

            Array  enumValues = Enum.GetValues(typeof(PIVarDirection));

            foreach (object val in enumValues)
            {
                cmbDirection.Items.Add(val);
            }

            // Preselecting the first value keeps SelectedItem non-null for the casts in the click
            // handlers.
            cmbDirection.SelectedIndex = 0;

            enumValues = Enum.GetValues(typeof(VAR_TYPE));

            foreach (object val in enumValues)
            {
                cmbVarType.Items.Add(val);
            }

            cmbVarType.SelectedIndex = 0;

            enumValues = Enum.GetValues(typeof(LARGE_VAR_TYPE));

            foreach (object val in enumValues)
            {
                cmbLargeVarType.Items.Add(val);
            }

            cmbLargeVarType.SelectedIndex = 0;
        }

        /// <summary>
        /// Disabling the UserControl also disables its child buttons. The click handlers
        /// dereference SingleAxis with no null check, so they are reachable only while the last
        /// change left the connection valid and the axis set.
        /// </summary>
        void ConnectData_OnDataChange()
        {
            Enabled = ConnectData.IsValid && ConnectData.SingleAxis != null;
        }

        /// <summary>
        /// Prints the alias, type, bit size and bit offset of the entry at the given index and
        /// direction. Only MMCException is caught; any other exception from the call propagates to
        /// the caller.
        /// </summary>
        private void btnReadVarInfo_Click(object sender, EventArgs e)
        {
            ushort index;
            string txt = tbIndex.Text;
            if (!ushort.TryParse(txt, out index))
            {
                MessageBox.Show("Index reading fail");
                return;
            }

            PIVarDirection dir = (PIVarDirection)cmbDirection.SelectedItem;

            NC_PI_ENTRY nc_pi_entry = new NC_PI_ENTRY();

            try
            {
                ConnectData.SingleAxis.GetPIVarInfo(index, dir, ref nc_pi_entry);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            // Each alias element is cast straight to a char, one for one, with no text decoding,
            // so any zero padding in the array stays in the printed string as '\0' characters.
            char[] txtChars = new char[nc_pi_entry.pAliasing.Length];
            for (int i = 0; i < nc_pi_entry.pAliasing.Length; i++)
            {
                txtChars[i] = (char)nc_pi_entry.pAliasing[i];
            }
            txt = new string(txtChars);

            ConnectData.ToOutput("Alias = " + txt);
            ConnectData.ToOutput("Var type = " + nc_pi_entry.ucVarType);
            ConnectData.ToOutput("Bit Size = " + nc_pi_entry.uiBitSize);
            ConnectData.ToOutput("Bit Offset = " + nc_pi_entry.uiBitOffset);
        }

        /// <summary>
        /// Reads one variable as the selected small type and reads the union member that matches
        /// it. For example, FTPI_VT_SIGNED16 shows _int16, so the same raw data can appear as a
        /// different number when another type is chosen.
        /// </summary>
        private void btnRead_var_Click(object sender, EventArgs e)
        {
            ushort index;
            string txt = tbIndex.Text;
            if (!ushort.TryParse(txt, out index))
            {
                MessageBox.Show("Index reading fail");
                return;
            }

            PIVarDirection dir = (PIVarDirection)cmbDirection.SelectedItem;
            VAR_TYPE vType = (VAR_TYPE)cmbVarType.SelectedItem;
            PI_VAR_UNION read_val = new PI_VAR_UNION();

            try
            {
                ConnectData.SingleAxis.ReadPIVar(index, dir,vType, ref read_val);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            // Numeric results replace tbVarValue, while a message result goes only to the output.
            // A type with no matching case leaves the box unchanged.
            switch (vType)
            {
                case VAR_TYPE.FTPI_VT_UNSIGNED8:
                    tbVarValue.Text = read_val._byte.ToString();
                    break;

                case VAR_TYPE.FTPI_VT_SIGNED8:
                    tbVarValue.Text = read_val.s_byte.ToString();
                    break;

                case VAR_TYPE.FTPI_VT_SIGNED16:
                    tbVarValue.Text = read_val._int16.ToString();
                    break;

                case VAR_TYPE.FTPI_VT_UNSIGNED16:
                    tbVarValue.Text = read_val._uint16.ToString();
                    break;

                case VAR_TYPE.FTPI_VT_SIGNED32:
                    tbVarValue.Text = read_val._int32.ToString();
                    break;

                case VAR_TYPE.FTPI_VT_UNSIGNED32:
                    tbVarValue.Text = read_val._uint32.ToString();
                    break;

                case VAR_TYPE.FTPI_VT_FLOAT:
                    tbVarValue.Text = read_val._single.ToString();
                    break;
                
                    case VAR_TYPE.FTPI_VT_MESSAGE:
                    // Every byte is followed by an apostrophe after the opening one, so the bytes
                    // 1 and 2 print as Results= '1'2'.
                    string resultText = "Read Byte Array completed. Results= '";
                    for (int i = 0; i < read_val._rawData.Length; i++)
                    {
                        resultText += read_val._rawData[i].ToString() + "'";
                    }
                    ConnectData.ToOutput(resultText);
                    break;

            }
        }

        /// <summary>
        /// The direction combo is not used here; WritePIVar receives only the index, the parsed
        /// union and the type. Parsing for the selected type fills one union member, and ok records
        /// whether it succeeded.
        /// </summary>
        private void btnWriteVar_Click(object sender, EventArgs e)
        {
            ushort index;
            string txt = tbIndex.Text;
            if (!ushort.TryParse(txt, out index))
            {
                MessageBox.Show("Index reading fail");
                return;
            }
            VAR_TYPE vType = (VAR_TYPE)cmbVarType.SelectedItem;
            PI_VAR_UNION piVal = new PI_VAR_UNION();
            bool ok = true;

            switch (vType)
            {
                case VAR_TYPE.FTPI_VT_UNSIGNED8:
                    ok = byte.TryParse(tbVarValue.Text, out piVal._byte);
                    break;

                case VAR_TYPE.FTPI_VT_SIGNED8:
                    ok = sbyte.TryParse(tbVarValue.Text, out piVal.s_byte);
                    break;

                case VAR_TYPE.FTPI_VT_SIGNED16:
                    ok = short.TryParse(tbVarValue.Text, out piVal._int16);
                    break;

                case VAR_TYPE.FTPI_VT_UNSIGNED16:
                    ok = ushort.TryParse(tbVarValue.Text, out piVal._uint16);
                    break;

                case VAR_TYPE.FTPI_VT_SIGNED32:
                    ok = int.TryParse(tbVarValue.Text, out piVal._int32);
                    break;

                case VAR_TYPE.FTPI_VT_UNSIGNED32:
                    ok = uint.TryParse(tbVarValue.Text, out piVal._uint32);
                    break;

                case VAR_TYPE.FTPI_VT_FLOAT:
                    ok = float.TryParse(tbVarValue.Text, out piVal._single);
                    break;

                case VAR_TYPE.FTPI_VT_MESSAGE:

                    // A message holds three bytes. The loop parses items before the first two
                    // commas, then the whole remaining text goes into the final TryParse. With
                    // "7,8,9" the slots become 7, 8 and 9. With "7" the loop never runs, so slot 0
                    // gets 7 and the other two stay zero. With four or more items, the remainder
                    // still contains a comma, TryParse fails and the write is refused.
                    byte[] textBytes = new byte[3];
                    int byteIndex = 0;
                    txt = tbByteArr.Text;
                    int nextCommaPost;
                    while ((nextCommaPost = txt.IndexOf(',')) != -1)
                    {
                        // The &= keeps any earlier failure, so one bad item anywhere rejects the
                        // whole array.
                        ok &= byte.TryParse(txt.Substring(0, nextCommaPost), out textBytes[byteIndex]);
                        txt = txt.Substring(nextCommaPost + 1, txt.Length - (nextCommaPost + 1));
                        byteIndex++;
                        if (byteIndex==2)
                        {
                            break;
                        }
                    }
                    ok &= byte.TryParse(txt.Substring(0), out textBytes[byteIndex]);
                    piVal._rawData = textBytes;
                    break;
            }
            // The check follows the switch, so the same message covers both a bad number and a bad
            // byte list.
            if (!ok)
            {
                MessageBox.Show("Value reading fail");
                return;
            }

            try
            {
                ConnectData.SingleAxis.WritePIVar(index, piVal, vType);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            ConnectData.ToOutput("Write finish success");
        }

        /// <summary>
        /// Address must fit a ushort (0 to 65535) and length a byte (0 to 255). Both are checked
        /// before any device call, and the address is checked first.
        /// </summary>
        private void btnReadMemory_Click(object sender, EventArgs e)
        {
            string txt = tbAddr.Text;
            ushort addr;
            if (!ushort.TryParse(txt,out addr))
            {
                MessageBox.Show("Address reading fail");
                return;
            }

            txt = tbLength.Text;
            byte length;
            if (!byte.TryParse(txt, out length))
            {
                MessageBox.Show("Length reading fail");
                return;
            }

            byte[] resultBytes;

            try
            {
                ConnectData.SingleAxis.EthercatReadMemoryRange(addr, length, out resultBytes);
            }

            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            string resultText = string.Empty;
            // Unlike the variable reads, there is no leading apostrophe here, so the bytes 1 and 2
            // print as Results= 1'2'.
            for (int i = 0; i < resultBytes.Length; i++)
            {
                resultText += resultBytes[i].ToString()+"'";
            }
            ConnectData.ToOutput("Read memory success. Results= " + resultText);
        }

        /// <summary>
        /// The byte list is parsed before length and address, so a bad list is reported first. The
        /// buffer is always eight bytes, and the length from tbLength is passed separately with no
        /// check against it.
        /// </summary>
        private void btnWriteMemory_Click(object sender, EventArgs e)
        {
            string txt = tbWriteArr.Text;
            int nextCommaPost=-1;
            int byteIndex = 0;
            // Eight slots, shown as 2 + 1 + 4 + 1. The loop stops after seven comma-terminated
            // items. With the default "0,1,2,3,4,5,6,7", it fills slots 0 to 6, breaks at
            // byteIndex 7, and the final parse puts 7 into slot 7. Fewer items leave the trailing
            // slots zero.
            byte[] textBytes = new byte[2 + 1 + 4 + 1];
            bool ok = true;
            while ((nextCommaPost = txt.IndexOf(',')) != -1)
            {
                ok &= byte.TryParse(txt.Substring(0, nextCommaPost), out textBytes[byteIndex]);
                txt = txt.Substring(nextCommaPost + 1, txt.Length - (nextCommaPost + 1));
                byteIndex++;
                if (byteIndex == (2 + 1 + 4 ))
                {
                    break;
                }
            }

            ok &= byte.TryParse(txt.Substring(0), out textBytes[byteIndex]);
            if (!ok)
            {
                MessageBox.Show("Value reading fail");
                return;
            }

            txt = tbLength.Text;
            byte length;
            if (!byte.TryParse(txt, out length))
            {
                MessageBox.Show("Length reading fail");
                return;
            }

            txt = tbAddr.Text;
            ushort addr;
            if (!ushort.TryParse(txt, out addr))
            {
                MessageBox.Show("Address reading fail");
                return;
            }

            try
            {
                ConnectData.SingleAxis.EthercatWriteMemoryRange(addr, length, textBytes);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
        
            ConnectData.ToOutput("Write memory success.");
        }

        /// <summary>
        /// Same flow as the small read, but with LARGE_VAR_TYPE and the larger union. The 64-bit
        /// results go to tbVarValue, and byte arrays go to the output.
        /// </summary>
        private void btnReadLargeVar_Click(object sender, EventArgs e)
        {
            ushort index;
            string txt = tbIndex.Text;
            if (!ushort.TryParse(txt, out index))
            {
                MessageBox.Show("Index reading fail");
                return;
            }

            PIVarDirection dir = (PIVarDirection)cmbDirection.SelectedItem;
            LARGE_VAR_TYPE vType = (LARGE_VAR_TYPE)cmbLargeVarType.SelectedItem;
            PI_LARGE_VAR_UNION read_val = new PI_LARGE_VAR_UNION();

            try
            {
                ConnectData.SingleAxis.ReadLargePIVar(index, dir, vType, ref read_val);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            switch (vType)
            {
                case LARGE_VAR_TYPE.FTPI_VT_BYTE_ARRAY:
                    string resultText = "Read Large Byte Array completed. Results= '";
                    for (int i = 0; i < read_val._rawData.Length; i++)
                    {
                        resultText += read_val._rawData[i].ToString() + "'";
                    }
                    ConnectData.ToOutput(resultText);
                    break;

                case LARGE_VAR_TYPE.FTPI_VT_DOUBLE64:
                    tbVarValue.Text = read_val._double.ToString();
                    break;

                case LARGE_VAR_TYPE.FTPI_VT_SIGNED64:
                    tbVarValue.Text = read_val._int64.ToString();
                    break;

                case LARGE_VAR_TYPE.FTPI_VT_UNSIGNED64:
                    tbVarValue.Text = read_val._uint64.ToString();
                    break;

            }
        }

        /// <summary>
        /// Large counterpart of the small write. The direction combo is likewise ignored, and
        /// 64-bit values are parsed from tbVarValue.
        /// </summary>
        private void btnWriteLargeVar_Click(object sender, EventArgs e)
        {
            ushort index;
            string txt = tbIndex.Text;
            if (!ushort.TryParse(txt, out index))
            {
                MessageBox.Show("Index reading fail");
                return;
            }

            LARGE_VAR_TYPE vType = (LARGE_VAR_TYPE)cmbLargeVarType.SelectedItem;
            PI_LARGE_VAR_UNION piVal = new PI_LARGE_VAR_UNION();
            bool ok = true;

            switch (vType)
            {
                case LARGE_VAR_TYPE.FTPI_VT_DOUBLE64:
                    ok = double.TryParse(tbVarValue.Text, out piVal._double);
                    break;

                case LARGE_VAR_TYPE.FTPI_VT_UNSIGNED64:
                    ok = ulong.TryParse(tbVarValue.Text, out piVal._uint64);
                    break;

                case LARGE_VAR_TYPE.FTPI_VT_SIGNED64:
                    ok = long.TryParse(tbVarValue.Text, out piVal._int64);
                    break;

                case LARGE_VAR_TYPE.FTPI_VT_BYTE_ARRAY:

                    // Ten slots, with the loop breaking at byteIndex 9. The default
                    // "0,1,2,3,4,5,6,7,8,9" fills exactly: nine items come from the loop and 9
                    // from the final parse. Eleven or more items leave a comma in the remainder,
                    // and the parse fails.
                    byte[] textBytes = new byte[10];
                    int byteIndex = 0;
                    txt = tbByteArr.Text;
                    int nextCommaPost;
                    while ((nextCommaPost = txt.IndexOf(',')) != -1)
                    {
                        ok &= byte.TryParse(txt.Substring(0, nextCommaPost), out textBytes[byteIndex]);
                        txt = txt.Substring(nextCommaPost + 1, txt.Length - (nextCommaPost + 1));
                        byteIndex++;
                        if (byteIndex == 9)
                        {
                            break;
                        }
                    }
                    ok &= byte.TryParse(txt.Substring(0), out textBytes[byteIndex]);
                    // The ten bytes are copied into the union's existing _rawData array element by
                    // element, rather than the array being replaced as the small write does.
                    for (int i = 0; i < 10; i++)
                        piVal._rawData[i] = textBytes[i];
                    break;
            }
            if (!ok)
            {
                MessageBox.Show("Value reading fail");
                return;
            }

            try
            {
                ConnectData.SingleAxis.WriteLargePIVar(index, piVal, vType);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            ConnectData.ToOutput("Write finish success");
        }
    }
}
