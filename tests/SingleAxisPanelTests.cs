/*
 * Covers the single-axis panels: monitor, management, homing, Elmo commands, digital I/O, PI
 * variables and memory, and SDO commands. Open connects and selects a panel, HomeTo powers on and
 * homes to a position, Last returns the newest output line, and ClosedConnectionBoxes closes the
 * connection behind the dashboard and checks that each listed button then shows an MMC Exception.
 * Most panels get one fact for the success path, read back through output lines or panel controls,
 * and one for bad inputs and a closed connection. Inputs are made valid before
 * ClosedConnectionBoxes runs, so parse errors cannot show instead of the connection error.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using Xunit;

namespace MMCLibDotNET_Test_2010.Tests
{
    public class SingleAxisPanelTests
    {
        // the G-MAS goes away under the dashboard: every button named shows an MMC Exception box
        static void ClosedConnectionBoxes(Dashboard d, Control panel, params string[] buttons)
        {
            // d.Data.Handle is left as it was, so the expected boxes are MMC Exceptions from the
            // library calls, not the invalid handler text seen before Connect.
            MMCConnection.CloseConnection(d.Data.Handle);
            foreach (string button in buttons)
                Assert.StartsWith("MMC Exception: ", d.Click(panel, button));
        }

        // Connect, Set Axis, Set Group, then the panel of that node
        static Control Open(Dashboard d, string node)
        {
            d.Connect();
            return d.Select(node);
        }

        /// <summary>
        /// Most buttons report success by appending one output line instead of showing a box, so
        /// this is where their results are read.
        /// </summary>
        static string Last(Dashboard d)
        {
            return d.Output.Last();
        }

        // Homing panel: ON, then Home to the position given
        static Control HomeTo(Dashboard d, string position)
        {
            // Power must be on before Home, and both clicks must show no box; the homing panel's
            // own ON is used, not Moving Absolute's.
            Control homing = d.Select("MovingHomeNode");
            Assert.Null(d.Click(homing, "btnPowerOn"));
            Dashboard.Fill(homing, "tbHPos", position);
            Assert.Null(d.Click(homing, "btnHome"));
            return homing;
        }

        [Fact]
        public void MonitorShowsActualValuesErrorStatusBoolAndOpMode()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "MonitorNode");
                // Each read appends one line; the axis has never moved, so position, torque and
                // velocity are all 0.
                d.Click(panel, "btnPosAccept");
                Assert.StartsWith("Position = 0. Average time for GetActualPosition = ", Last(d));
                d.Click(panel, "btnActTorque");
                Assert.StartsWith("Torque = 0. Average time", Last(d));
                d.Click(panel, "btnActVelocity");
                Assert.StartsWith("Velocity = 0. Average time", Last(d));
                d.Click(panel, "btnReadAxisError");
                Assert.Equal("Axis Error successfully accepted. ErrorValue = 0. EmergCode = 0", Last(d));
                d.Click(panel, "btnReadBoolParam");
                Assert.Equal("Value of Parameter MMC_ENABLE_LIMITS_PARAM successfully accepted. Value = 0", Last(d));
                d.Click(panel, "btnReadOpMode");
                Assert.Equal("Operation successfully accepted. Mode = CyclicSyncPosition", Last(d));
                // Before power on the status is 0x40000010, shown as MC_DISABLED, and the disabled
                // check box is ticked; after HomeTo, stand still is ticked and disabled is
                // cleared.
                d.Click(panel, "btnReadStatus");
                Assert.Equal("Status of Axis a01 successfully accepted. Status Value = 0x40000010 (MC_DISABLED)", Last(d));
                Assert.True(Dashboard.Find<CheckBox>(panel, "chbDis").Checked);
                HomeTo(d, "0");
                d.Click(panel, "btnReadStatus");
                Assert.True(Dashboard.Find<CheckBox>(panel, "chbStandStill").Checked);
                Assert.False(Dashboard.Find<CheckBox>(panel, "chbDis").Checked);
            }
        }

        [Fact]
        public void MonitorOnClosedConnectionShowsMMCException()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "MonitorNode");
                // Every read button of the monitor fails the same way once the connection is
                // closed.
                ClosedConnectionBoxes(d, panel, "btnPosAccept", "btnActTorque", "btnActVelocity", "btnReadAxisError",
                                      "btnReadBoolParam", "btnReadOpMode", "btnReadStatus");
            }
        }

        [Fact]
        public void ManagmentSetsEventsParamsPdoSdoAndDefaults()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "SingleAxisManagmentNode");
                // With end-motion events on, the homing in HomeTo produces an END_MOTION_EVENT
                // line for a01 somewhere in Output, hence Contains instead of Last.
                d.Click(panel, "btnMotionEventON");
                Assert.Equal("EnableEndMotionEvent command successfully completed.", Last(d));
                HomeTo(d, "5");
                Assert.Contains("FuncID = END_MOTION_EVENT, FLong = 0, SLong = 0, StrData = a01", d.Output);
                d.Click(panel, "btnMotionEventOFF");
                Assert.Equal("DisableEndMotionEvent command successfully completed.", Last(d));

                // Acceleration 500, velocity 70 and negative direction are set; tbAcc is then
                // changed to 1 without Set.
                Dashboard.Fill(panel, "tbAcc", "500");
                Dashboard.Fill(panel, "tbVelocity", "70");
                Dashboard.Find<ComboBox>(panel, "cmbDir").SelectedItem = MC_DIRECTION_ENUM.mcNegativeDirection;
                Assert.Null(d.Click(panel, "btnSet"));
                Dashboard.Fill(panel, "tbAcc", "1");
                d.Click(d.Select("GetVersionNode"), "btnSetGroup"); // the panel refreshes from the axis
                // The unset 1 is replaced by the stored 500, which shows Set wrote the values and
                // the typed 1 never reached the axis.
                Assert.Equal("500", Dashboard.Find<TextBox>(panel, "tbAcc").Text);
                Assert.Equal("70", Dashboard.Find<TextBox>(panel, "tbVelocity").Text);
                // Direction is checked on the axis object itself, not on cmbDir.
                Assert.Equal(MC_DIRECTION_ENUM.mcNegativeDirection, d.Data.SingleAxis.Direction);

                d.Click(panel, "btnGenPDOWrite");
                Assert.Equal("PDOGeneralWrite command successfully completed.", Last(d));
                d.Click(panel, "btnGenPDORead");
                Assert.Equal("PDOGeneralRead command successfully completed. Accepted value = 10", Last(d));
                d.Click(panel, "btnSDODown");
                // Only the prefix of the SDO download line is compared.
                Assert.StartsWith("SendSdoDownloadCmd command successfully completed.", Last(d));
                d.Click(panel, "btnUploadSDO");
                Assert.Equal("SendSdoUploadCmd command successfully completed. Accepted value = 0", Last(d));
                d.Click(panel, "btnSetDefParam");
                Assert.Equal("SetDefaultManufacturerParameters command successfully completed.", Last(d));
            }
        }

        [Fact]
        public void ManagmentBadValuesAndClosedConnectionShowBoxes()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "SingleAxisManagmentNode");
                // All four motion values fail parsing, and each failure adds its own Argument
                // Error box in field order; d.Boxes collects them because Click returns a single
                // string.
                foreach (string box in new[] { "tbAcc", "tbDec", "tbJerk", "tbVelocity" })
                    Dashboard.Fill(panel, box, "x");
                d.Click(panel, "btnSet");
                Assert.Equal(new[] { "Argument Error: Acceleration Value Error", "Argument Error: Deceleration Value Error",
                                     "Argument Error: Jerk Value Error", "Argument Error: Velocity Value Error" }, d.Boxes);
                ClosedConnectionBoxes(d, panel, "btnMotionEventON", "btnMotionEventOFF", "btnGenPDOWrite", "btnGenPDORead",
                                      "btnSDODown", "btnUploadSDO", "btnSetDefParam");
            }
        }

        [Fact]
        public void HomingPowersHomesStopsAndSetsMode()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                // 123.5 checks that a fractional position passes through parsing and homing
                // unchanged.
                Control panel = HomeTo(d, "123.5");
                // HomeTo adds exactly these two lines, one for power on and one for the accepted
                // homing.
                Assert.Equal(new[] { "PowerOn command successfully completed.", "Homing command successfully Accepted." },
                             d.Output.Skip(d.Output.Count - 2));
                Assert.Equal(123.5, d.Data.SingleAxis.GetActualPosition());
                d.Click(panel, "btnStop");
                Assert.Equal("Stop command successfully Accepted.", Last(d));
                // The first Set Mode switches the operation mode to Homing; the second finds it
                // already Homing and reports that without changing it.
                d.Click(panel, "btnSetMode");
                Assert.Equal("Operated Mode successfully changed to Homing", Last(d));
                Assert.Equal(OPM402.Homing, d.Data.SingleAxis.GetOpMode());
                d.Click(panel, "btnSetMode");
                Assert.Equal("Operated Mode already equal to Homing", Last(d));
                d.Click(panel, "btnPowerOff");
                Assert.Equal("PowerOff command successfully completed.", Last(d));
                Assert.Null(d.Click(panel, "btnPowerOn"));
                d.Select("MovingNode"); // hidden: the axis is powered off
                // Leaving the homing panel powered the axis off, so the status is again the
                // MC_DISABLED value the monitor showed before homing.
                Assert.Equal(0x40000010u, d.Data.SingleAxis.ReadStatus());
            }
        }

        [Fact]
        public void HomingErrorsShowBoxes()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "MovingHomeNode");
                // Home and Stop both fail while the axis is still off.
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnHome")); // axis off
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnStop"));
                d.Click(panel, "btnPowerOn");
                Dashboard.Fill(panel, "tbHPos", "x");
                // A non-numeric home position shows an Argument Error box and no homing takes
                // place.
                Assert.Equal("Argument Error: Position Value Error", d.Click(panel, "btnHome"));
                Assert.Equal("PowerOn command successfully completed.", Last(d)); // not homed to 0
                MMCConnection.CloseConnection(d.Data.Handle);
                // Homing on a closed connection shows a communication error instead of an MMC
                // Exception, clears the handle to 0 and disables Home.
                Assert.Equal("Internal Communication Error: Please disconnect and reboot device", d.Click(panel, "btnHome"));
                Assert.Equal(0, d.Data.Handle);
                Assert.False(Dashboard.Find<Button>(panel, "btnHome").Enabled);
            }
        }

        [Fact]
        public void HomingOnOffOnClosedConnectionShowMMCException()
        {
            using (Dashboard d = new Dashboard())
            {
                ClosedConnectionBoxes(d, Open(d, "MovingHomeNode"), "btnPowerOn", "btnPowerOff", "btnSetMode");
            }
        }

        [Fact]
        public void ElmoCommandsSetGetCallAndWait()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "ElmoAxisManagmentNode");
                // Label Start is executed; an empty label fails, as the bad-input fact shows.
                Dashboard.Fill(panel, "tbLabel", "Start");
                d.Click(panel, "btnExecuteLabel");
                Assert.Equal("Elmo Execute command successfully Accepted.", Last(d));

                // Parameter UM set to 5 reads back as FLong = 5 in the response line.
                Dashboard.Fill(panel, "tbParamName", "UM");
                Dashboard.Fill(panel, "tbParamValue", "5");
                d.Click(panel, "btnSetParam");
                Assert.Equal("Elmo SetParam command successfully Accepted.", Last(d));
                d.Click(panel, "btnGetParam");
                Assert.Equal("FuncID = ELMO_GET_PARAM, FLong = 5, SLong = 0, StrData = UM", Last(d));

                // Array CA at index 2 gets 7; the get reports the value in FLong and the name with
                // its index as CA[2].
                Dashboard.Fill(panel, "tbArrName", "CA");
                Dashboard.Fill(panel, "tbArrIndex", "2");
                Dashboard.Fill(panel, "tbValue", "7");
                d.Click(panel, "btnSetArr");
                Assert.Equal("Elmo SetArray command successfully Accepted.", Last(d));
                d.Click(panel, "btnGetArrayValue");
                Assert.Equal("FuncID = ELMO_GET_ARRAY, FLong = 7, SLong = 0, StrData = CA[2]", Last(d));
                // Both counters equal the number of get clicks so far, GetParam and GetArrayValue,
                // with a response for each request.
                Assert.Equal(2ul, d.Data.AsyncRequest);
                Assert.Equal(2ul, d.Data.AsyncResponse);

                Dashboard.Fill(panel, "tbCmd", "UM");
                // Calling UM returns 5, the value set earlier.
                d.Click(panel, "btnCallCommand");
                Assert.Equal("FuncID = ELMO_CALL, FLong = 5, SLong = 0, StrData = UM", Last(d));
                Assert.Null(d.Click(panel, "btnWaitFor"));
            }
        }

        [Fact]
        public void ElmoBadInputsShowBoxes()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "ElmoAxisManagmentNode");
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnExecuteLabel")); // empty label
                Dashboard.Fill(panel, "tbArrName", "CA");
                Dashboard.Fill(panel, "tbArrIndex", "x");
                // The index is checked first: tbValue is still empty, yet both buttons report the
                // invalid index.
                Assert.Equal(": Invalid Index", d.Click(panel, "btnSetArr"));
                Assert.Equal(": Invalid Index", d.Click(panel, "btnGetArrayValue"));
                Dashboard.Fill(panel, "tbArrIndex", "1");
                Dashboard.Fill(panel, "tbValue", "y");
                // The bad array value is echoed in its box, while the bad parameter value below is
                // not.
                Assert.Equal(": Invalid Value y", d.Click(panel, "btnSetArr"));
                Dashboard.Fill(panel, "tbParamValue", "z");
                Assert.Equal(": Invalid Value", d.Click(panel, "btnSetParam"));
                Dashboard.Fill(panel, "tbParamName", "ZZ"); // never set
                // A parameter, array or command that was never set fails in the library, and no
                // asynchronous response is counted.
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnGetParam"));
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnGetArrayValue"));
                Dashboard.Fill(panel, "tbCmd", "ZZ");
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnCallCommand"));
                Assert.Equal(0ul, d.Data.AsyncResponse);
            }
        }

        [Fact]
        public void ElmoSetCommandsOnClosedConnectionShowMMCException()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "ElmoAxisManagmentNode");
                Dashboard.Fill(panel, "tbLabel", "Start");
                Dashboard.Fill(panel, "tbParamValue", "1");
                Dashboard.Fill(panel, "tbArrIndex", "1");
                Dashboard.Fill(panel, "tbValue", "1.5");
                ClosedConnectionBoxes(d, panel, "btnExecuteLabel", "btnSetParam", "btnSetArr", "btnWaitFor");
            }
        }

        [Fact]
        public void IOReadsInputsSetsOutputAndVirtualEncoder()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "SingleAxisIOControlNode");
                // Input 3 and output 4 read 0 at first; after Set Dig Output, output 4 reads 1.
                Dashboard.Fill(panel, "tbInputNum", "3");
                d.Click(panel, "btnGetDigInput");
                Assert.Equal("GetDigitalInput command successfully completed. Accepted Value = 0", Last(d));
                d.Click(panel, "btnGetDigInputs");
                Assert.Equal("GetDigitalInputs command successfully completed. Accepted Value = 0", Last(d));
                Dashboard.Fill(panel, "tbOutputNum", "4");
                d.Click(panel, "btnGetDigOutput");
                Assert.Equal("GetDigOutputs command successfully completed. Accepted Value = 0", Last(d));
                Assert.Null(d.Click(panel, "btnSetDigOutput"));
                d.Click(panel, "btnGetDigOutput");
                Assert.Equal("GetDigOutputs command successfully completed. Accepted Value = 1", Last(d));
                d.Click(panel, "btnConfigVirtualEncoder");
                Assert.Equal("ConfigVirtualEncoder command successfully completed.", Last(d));
                d.Click(panel, "btnCancelVirtualEncoder");
                Assert.Equal("CancelVirtualEncoder command successfully completed.", Last(d));
                // Each of these three buttons completes without a box once an axis is set; before
                // that they are disabled, as the next fact shows for btnPIVarInfo.
                foreach (string test in new[] { "btnPIVarInfo", "btnRW_Memory", "btnRW_LargeVars" })
                    Assert.Null(d.Click(panel, test));
            }
        }

        [Fact]
        public void IOBadNumbersAndClosedConnectionShowBoxes()
        {
            using (Dashboard d = new Dashboard())
            {
                Assert.False(Dashboard.Find<Button>(d.Select("SingleAxisIOControlNode"), "btnPIVarInfo").Enabled); // no axis yet
                Control panel = Open(d, "SingleAxisIOControlNode");
                Dashboard.Fill(panel, "tbInputNum", "x");
                Dashboard.Fill(panel, "tbOutputNum", "x");
                Assert.Equal(": Invalid Value", d.Click(panel, "btnGetDigInput"));
                Assert.Equal(": Invalid Value", d.Click(panel, "btnGetDigOutput"));
                // Negative numbers parse but are refused as negative indices.
                Dashboard.Fill(panel, "tbInputNum", "-1");
                Dashboard.Fill(panel, "tbOutputNum", "-1");
                Assert.Equal(": Negative Index", d.Click(panel, "btnGetDigInput"));
                Assert.Equal(": Negative Index", d.Click(panel, "btnGetDigOutput"));
                // Output 40 passes both panel checks, so the refusal comes as an MMC Exception
                // from the call.
                Dashboard.Fill(panel, "tbOutputNum", "40");
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnGetDigOutput"));
                Dashboard.Fill(panel, "tbInputNum", "1");
                ClosedConnectionBoxes(d, panel, "btnGetDigInput", "btnGetDigInputs", "btnSetDigOutput",
                                      "btnConfigVirtualEncoder", "btnCancelVirtualEncoder");
            }
        }

        [Fact]
        public void VarsInfoEachTypeMemoryAndLargeVarsReadBack()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "SingleAxisPI_VarControlNode");
                // Info for PI input index 2 prints four lines: alias, type, bit size and bit
                // offset.
                Dashboard.Fill(panel, "tbIndex", "2");
                d.Click(panel, "btnReadVarInfo");
                Assert.Equal(new[] { "Alias = a01.PI_INPUT.2", "Var type = FTPI_VT_UNSIGNED32", "Bit Size = 32", "Bit Offset = 64" },
                             d.Output.Skip(d.Output.Count - 4));

                ComboBox type = Dashboard.Find<ComboBox>(panel, "cmbVarType");
                TextBox value = Dashboard.Find<TextBox>(panel, "tbVarValue");
                // Every type except the message type takes the text 12 and must read back as the
                // same text; clearing the box first shows the read filled it.
                foreach (VAR_TYPE t in type.Items.Cast<VAR_TYPE>().Where(t => t != VAR_TYPE.FTPI_VT_MESSAGE))
                {
                    type.SelectedItem = t;
                    value.Text = "12";
                    d.Click(panel, "btnWriteVar");
                    Assert.Equal("Write finish success", Last(d));
                    value.Text = "";
                    d.Click(panel, "btnRead_var");
                    Assert.Equal("12", value.Text);
                }
                // The message type takes a comma list from tbByteArr and reads each byte back
                // between apostrophes.
                type.SelectedItem = VAR_TYPE.FTPI_VT_MESSAGE;
                Dashboard.Fill(panel, "tbByteArr", "1,2,34");
                d.Click(panel, "btnWriteVar");
                d.Click(panel, "btnRead_var");
                Assert.Equal("Read Byte Array completed. Results= '1'2'34'", Last(d));

                // Eight bytes written at address 16 read back in the same order.
                Dashboard.Fill(panel, "tbAddr", "16");
                Dashboard.Fill(panel, "tbLength", "8");
                Dashboard.Fill(panel, "tbWriteArr", "9,8,7,6,5,4,3,2");
                d.Click(panel, "btnWriteMemory");
                Assert.Equal("Write memory success.", Last(d));
                d.Click(panel, "btnReadMemory");
                Assert.Equal("Read memory success. Results= 9'8'7'6'5'4'3'2'", Last(d));

                ComboBox large = Dashboard.Find<ComboBox>(panel, "cmbLargeVarType");
                foreach (LARGE_VAR_TYPE t in new[] { LARGE_VAR_TYPE.FTPI_VT_UNSIGNED64, LARGE_VAR_TYPE.FTPI_VT_SIGNED64, LARGE_VAR_TYPE.FTPI_VT_DOUBLE64 })
                {
                    large.SelectedItem = t;
                    // Substring(1) drops the minus sign for the unsigned type, giving 5000000000;
                    // the signed and double types get -5000000000; both are beyond 32 bits.
                    value.Text = "-5000000000".Substring(t == LARGE_VAR_TYPE.FTPI_VT_UNSIGNED64 ? 1 : 0);
                    d.Click(panel, "btnWriteLargeVar");
                    // The text is taken after the write click, so any reformatting the write
                    // applies to the box is part of the comparison.
                    string written = value.Text;
                    value.Text = "";
                    d.Click(panel, "btnReadLargeVar");
                    Assert.Equal(written, value.Text);
                }
                // Ten bytes for the large byte array, echoed in order between apostrophes.
                large.SelectedItem = LARGE_VAR_TYPE.FTPI_VT_BYTE_ARRAY;
                Dashboard.Fill(panel, "tbByteArr", "10,11,12,13,14,15,16,17,18,19");
                d.Click(panel, "btnWriteLargeVar");
                d.Click(panel, "btnReadLargeVar");
                Assert.Equal("Read Large Byte Array completed. Results= '10'11'12'13'14'15'16'17'18'19'", Last(d));
            }
        }

        [Fact]
        public void VarsBadIndexAddressLengthAndClosedConnectionShowBoxes()
        {
            using (Dashboard d = new Dashboard())
            {
                Assert.False(Dashboard.Find<Button>(d.Select("SingleAxisPI_VarControlNode"), "btnReadVarInfo").Enabled); // no axis yet
                Control panel = Open(d, "SingleAxisPI_VarControlNode");
                Dashboard.Fill(panel, "tbIndex", "x");
                Dashboard.Fill(panel, "tbVarValue", "1");
                // A bad tbIndex gives the same box on every variable button, even with a valid
                // value present.
                foreach (string button in new[] { "btnReadVarInfo", "btnRead_var", "btnWriteVar", "btnReadLargeVar", "btnWriteLargeVar" })
                    Assert.Equal(": Index reading fail", d.Click(panel, button));
                // Write memory checks the length before the address, so with a bad address it
                // first reports the length; once tbLength is 9 both memory buttons report the
                // address.
                Dashboard.Fill(panel, "tbAddr", "x");
                Assert.Equal(": Length reading fail", d.Click(panel, "btnWriteMemory"));
                Dashboard.Fill(panel, "tbLength", "9");
                Assert.Equal(": Address reading fail", d.Click(panel, "btnReadMemory"));
                Assert.Equal(": Address reading fail", d.Click(panel, "btnWriteMemory"));
                Dashboard.Fill(panel, "tbAddr", "0");
                Dashboard.Fill(panel, "tbLength", "x");
                Assert.Equal(": Length reading fail", d.Click(panel, "btnReadMemory"));
                Dashboard.Fill(panel, "tbLength", "9"); // more than the 8 bytes written
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnWriteMemory"));
                Dashboard.Fill(panel, "tbIndex", "0");
                ClosedConnectionBoxes(d, panel, "btnReadVarInfo", "btnRead_var", "btnWriteVar", "btnReadMemory", "btnReadLargeVar", "btnWriteLargeVar");
            }
        }

        [Fact]
        public void SdoCommandsAndObjectsOfEachTypeReadBack()
        {
            // a comma machine: the Float value the panel shows is written back as the same number
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // The finally block restores the thread's culture even when an assertion fails, so
            // later tests keep their own culture.
            try
            {
                using (Dashboard d = new Dashboard())
                {
                    d.Connect();
                    HomeTo(d, "250");
                    Control panel = d.Select("Send Command via SDO");
                    TextBox result = Dashboard.Find<TextBox>(panel, "textBoxRes");
                    Assert.Null(d.Click(panel, "buttonSend")); // "PX"
                    // The position homed to, 250, is what the default command returns.
                    Assert.Equal("250", result.Text);
                    // The assignment UM=5 followed by the query UM returns 5, and after the box is
                    // cleared the float send returns the same 5.
                    Dashboard.Fill(panel, "textBoxCmd", "UM=5");
                    d.Click(panel, "buttonSend");
                    Dashboard.Fill(panel, "textBoxCmd", "UM");
                    d.Click(panel, "buttonSend");
                    Assert.Equal("5", result.Text);
                    result.Text = "";
                    d.Click(panel, "buttonSendFl");
                    Assert.Equal("5", result.Text);

                    ComboBox type = Dashboard.Find<ComboBox>(panel, "comboBoxType");
                    TextBox value = Dashboard.Find<TextBox>(panel, "textBoxVal");
                    // Every type listed in the combo box is written and read back; only Float gets
                    // 1.5, the others get 7.
                    foreach (string t in type.Items.Cast<string>())
                    {
                        type.Text = t;
                        value.Text = t == "Float" ? "1.5" : "7";
                        string written = value.Text;
                        Assert.Null(d.Click(panel, "buttonWriteSDO"));
                        value.Text = "";
                        Assert.Null(d.Click(panel, "buttonReadSDO"));
                        Assert.Equal(written, value.Text);
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SdoUnknownCommandAndClosedConnectionShowMMCException()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = Open(d, "Send Command via SDO");
                Dashboard.Fill(panel, "textBoxCmd", "ZZ");
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "buttonSend"));
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "buttonSendFl"));
                // An empty index and, with an index set, a non-numeric value both give ': Invalid
                // Value'.
                Dashboard.Fill(panel, "textBoxIndex", "");
                Assert.Equal(": Invalid Value", d.Click(panel, "buttonReadSDO"));
                Dashboard.Fill(panel, "textBoxIndex", "606D");
                Dashboard.Fill(panel, "textBoxVal", "x");
                Assert.Equal(": Invalid Value", d.Click(panel, "buttonWriteSDO"));
                // Index and value are valid before the connection is closed, so the boxes come
                // from the closed connection.
                Dashboard.Fill(panel, "textBoxVal", "7");
                ClosedConnectionBoxes(d, panel, "buttonReadSDO", "buttonWriteSDO");
            }
        }
    }
}
