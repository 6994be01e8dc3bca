/*
 * Exposes single-axis I/O, virtual-encoder, process-image and memory calls of the MMC library as
 * buttons on a user control. The parent form must call Init with a ConnectivityData and a panel.
 * Init subscribes to OnDataChange and runs the handler once, so every button and text box is
 * enabled only while the data is valid and holds a SingleAxis. Each click handler calls SingleAxis
 * methods inside a try that catches MMCException and shows it in a message box. Some handlers then
 * write a success line through ConnectData.ToOutput.
 */
using System;
using System.Windows.Forms;

using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public partial class SingleAxisIOControl : UserControl, IParentPanel
    {
        /// <summary>
        /// Set by Init and returned by GetPanel; null until Init runs.
        /// </summary>
        private Panel panel;
        private ConnectivityData connectData;

        public SingleAxisIOControl()
        {
            InitializeComponent();
        }

        public Panel GetPanel()
        {
            return panel;
        }

        public ConnectivityData ConnectData
        {
            get { return connectData; }
            set { connectData = value; }
        }

        /// <summary>
        /// Calling the handler right after subscribing sets the initial enabled state; without it
        /// the controls keep their designer state, which is enabled, until the first change event.
        /// Each call to Init adds another subscription.
        /// </summary>
        public void Init(ConnectivityData data, Panel pnl)//must be called by the parent form
        {
            ConnectData = data;
            panel = pnl;

            ConnectData.OnDataChange += new ConnectivityData.DataChange(ConnectData_OnDataChange);
            ConnectData_OnDataChange();
        }

        private void ConnectData_OnDataChange()
        {
            // A null SingleAxis disables the controls just like invalid data, so
            // EnableButtons(true) never reads AxisName from a null axis.
            if ((!ConnectData.IsValid) || (ConnectData.SingleAxis == null))
                EnableButtons(false);
            else
            {
                EnableButtons(true);
            }
        }

        private void EnableButtons(bool enable)
        {
            // The axis name is read only on enable, the one case where the caller has already
            // checked that SingleAxis is non-null.
            if(enable )
            {
                label1.Text = "I/O Control For Axis " + ConnectData.SingleAxis.AxisName;
            }
            else
            {
                label1.Text = "I/O Control For Axis ";
            }
            btnGetDigInputs.Enabled = enable;
            btnGetDigInput.Enabled = enable;
            btnGetDigOutput.Enabled = enable;
            btnConfigVirtualEncoder.Enabled = enable;
            btnCancelVirtualEncoder.Enabled = enable;
            tbInputNum.Enabled = enable;
            tbOutputNum.Enabled = enable;
            btnSetDigOutput.Enabled = enable;
            btnPIVarInfo.Enabled = enable;
            btnRW_Memory.Enabled = enable;
            btnRW_LargeVars.Enabled = enable;
        }

        /// <summary>
        /// Reads one input whose index is typed in tbInputNum. Text like "abc" stops with "Invalid
        /// Value", and "-1" stops with "Negative Index", both before any library call. "3" queries
        /// input 3.
        /// </summary>
        private void btnGetDigInput_Click(object sender, EventArgs e)
        {
            byte accValue = 0;
            int input = -1;

            if (!int.TryParse(tbInputNum.Text, out input))
            {
                MessageBox.Show("Invalid Value");
                return;
            }

            if (input < 0)
            {
                MessageBox.Show("Negative Index");
                return;
            }

            try
            {
                accValue = ConnectData.SingleAxis.GetDigInput(input);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            // The byte result is shown in decimal.
            string str = "GetDigitalInput command successfully completed. Accepted Value = " + accValue.ToString();
            ConnectData.ToOutput(str);
        }

        private void btnGetDigInputs_Click(object sender, EventArgs e)
        {
            uint accValue = 0;

            try//protection for function calls
            {
                // Reads all inputs at once as a single uint.
                accValue = ConnectData.SingleAxis.GetDigInputs();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // Shown in hexadecimal without a prefix, so a value of 21 prints as "15".
            string str = "GetDigitalInputs command successfully completed. Accepted Value = " + accValue.ToString("X");
            ConnectData.ToOutput(str);
        }


        /// <summary>
        /// Validates tbOutputNum the same way as the input handler before querying that output
        /// index.
        /// </summary>
        private void btnGetDigOutput_Click(object sender, EventArgs e)
        {
            byte accValue = 0;
            int output = -1;

            if (!int.TryParse(tbOutputNum.Text, out output))
            {
                MessageBox.Show("Invalid Value");
                return;
            }

            if (output < 0)
            {
                MessageBox.Show("Negative Index");
                return;
            }

            try
            {
                accValue = ConnectData.SingleAxis.GetDigOutputs(output);
                // The return value of the 32-bit read is not kept; the reported value is the byte
                // from the previous call. If this call throws, no success line is written.
                ConnectData.SingleAxis.GetDigOutputs32bit(output);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }

            string str = "GetDigOutputs command successfully completed. Accepted Value = " + accValue.ToString();
            ConnectData.ToOutput(str);
        }

        private void btnConfigVirtualEncoder_Click(object sender, EventArgs e)
        {
            try
            {
                // All arguments are fixed constants; nothing is read from the UI.
                ConnectData.SingleAxis.ConfigVirtualEncoder(-1000000.0, 1000000.0, 1f, 0x00, 0x64);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            string str = "ConfigVirtualEncoder command successfully completed.";
            ConnectData.ToOutput(str);
        }

        private void btnCancelVirtualEncoder_Click(object sender, EventArgs e)
        {
            try 
            {
                ConnectData.SingleAxis.CancelVirtualEncoder();
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            string str = "CancelVirtualEncoder command successfully completed.";
            ConnectData.ToOutput(str);
        }

        /// <summary>
        /// Writes fixed output values and ignores tbOutputNum. No success line is written.
        /// </summary>
        private void btnSetDigOutput_Click(object sender, EventArgs e)
        {
            // must choose some doutput for this exmample
            try
            {
                // The two writes run in order inside one try, so a failure in the first skips the
                // second.
                ConnectData.SingleAxis.SetDigOutputs32Bit(1, 0x10);
                ConnectData.SingleAxis.SetDigOutputs(1, 0, 1);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
        }

        /// <summary>
        /// Runs entry 0 through a sequence: get its info, read it as an unsigned 32-bit value,
        /// write 10, then read again into a fresh union. None of the results are displayed. A
        /// failure at any step skips the rest.
        /// </summary>
        private void btnPIVarInfo_Click(object sender, EventArgs e)
        {
            try
            {
                NC_PI_ENTRY pi = new NC_PI_ENTRY();
                ConnectData.SingleAxis.GetPIVarInfo(0, PIVarDirection.PI_INPUT, ref pi);

                PI_VAR_UNION pi_var_union = new PI_VAR_UNION();
                ConnectData.SingleAxis.ReadPIVar(0, PIVarDirection.PI_INPUT, VAR_TYPE.FTPI_VT_UNSIGNED32, ref pi_var_union);

                pi_var_union._uint32 = 10;
                ConnectData.SingleAxis.WritePIVar(0, pi_var_union, VAR_TYPE.FTPI_VT_UNSIGNED32);

                PI_VAR_UNION pi_var_union1 = new PI_VAR_UNION();
                ConnectData.SingleAxis.ReadPIVar(0, PIVarDirection.PI_INPUT, VAR_TYPE.FTPI_VT_UNSIGNED32, ref pi_var_union1);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
        }

        /// <summary>
        /// Reads 8 bytes at offset 0, overwrites them and writes them back, then reads again. The
        /// first failure returns because mem would be unassigned. The write and the re-read have
        /// separate try blocks, so a failed write still attempts the read.
        /// </summary>
        private void btnRW_Memory_Click(object sender, EventArgs e)
        {
            byte[] mem;
            int i;
            try
            {
                ConnectData.SingleAxis.EthercatReadMemoryRange(0, 8, out mem);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
                return;
            }
            // Fills the buffer with bytes 0,1,…,7. This assumes the read returned at least 8
            // bytes.
            for (i = 0; i < 8; i++) mem[i] = (byte)i;
            try
            {
                ConnectData.SingleAxis.EthercatWriteMemoryRange(0, 8, mem);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
            try
            {
                ConnectData.SingleAxis.EthercatReadMemoryRange(0, 8, out mem);
            }
            catch (MMCException ex1)
            {
                MessageBox.Show(ex1.ToString(), "MMC Exception");
            }
        }

        /// <summary>
        /// Reads a large process-image variable for entry 0 into a local union. The result is not
        /// displayed and no success line is written.
        /// </summary>
        private void btnRW_LargeVars_Click(object sender, EventArgs e)
        {
            PI_LARGE_VAR_UNION pi_var_union1 = new PI_LARGE_VAR_UNION();
            try
            {
                ConnectData.SingleAxis.ReadLargePIVar(0, PIVarDirection.PI_INPUT, LARGE_VAR_TYPE.NC_EC_TYPE_MEM_READ_REQ, ref pi_var_union1);
            }
            catch (MMCException ex)
            {
                MessageBox.Show(ex.ToString(), "MMC Exception");
            }
        }
    }
}
