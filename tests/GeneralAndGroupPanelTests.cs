/*
 * Tests of the firmware, resource and config, program, group monitor, group motion parameter and
 * spline panels. Files are written to fresh temporary folders and pushed through the firmware
 * panel as user files, then used by other panels: a downloaded program is started and stopped, and
 * a downloaded path drives a spline sequence. Several tests first click without a connection to
 * get the panel's guard box, then connect and click again. A box with an empty caption reads as
 * text that begins with ": ".
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using Xunit;

namespace MMCLibDotNET_Test_2010.Tests
{
    public class GeneralAndGroupPanelTests
    {
        /// <summary>
        /// Six error-table names, written and round-tripped by the user-file test.
        /// </summary>
        static readonly string[] ErTables = { "ErTBL_0.txt", "ErTBL_1.txt", "ErTBL_2.txt", "ErTBL_3.txt", "ErTBL_4.txt", "ErTBL_5.txt" };

        static string TempDir()
        {
            // A GUID in N form, 32 hex digits, gives each call its own folder, so tests never see
            // each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "i3b_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // a file made in a temp folder, downloaded as a user file through the GMAS Firmware panel
        static void DownloadUserFile(Dashboard d, string name, string text)
        {
            // The file goes into a fresh folder, and the user-file box is given the file's path
            // rather than a folder.
            string path = Path.Combine(TempDir(), name);
            File.WriteAllText(path, text);
            Control panel = d.Select("GMAS Firmware");
            Dashboard.Fill(panel, "textBoxDirUF", path);
            Assert.Null(d.Click(panel, "buttonDownloadUF"));
            // Only the transfer's OK line is checked, not a line for each file.
            Assert.Contains(d.Output, l => l.StartsWith("UF Transfer : " + Error.ec_OK));
        }

        // clicks a button that shows no box and returns the last output line
        static string Run(Dashboard d, Control panel, string button)
        {
            // Run is for buttons that report through the output list; a box here fails the test.
            Assert.Null(d.Click(panel, button));
            return d.Output.Last();
        }

        [Fact]
        public void FirmwareDownloadWritesStartProgressAndOK()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                // A 100-byte file of zeros, so the progress lines report that size: Transfer 100,
                // then Done 100.
                string path = Path.Combine(TempDir(), "fw.gms");
                File.WriteAllBytes(path, new byte[100]);
                Control panel = d.Select("GMAS Firmware");
                Dashboard.Fill(panel, "textBoxPath", path);
                Assert.Null(d.Click(panel, "buttonDown"));
                Assert.Equal(new[] { "FW Download started!", "FW Download: stage - Transfer 100", "FW Download: stage - Done 100", "FW Download OK: 0" },
                             d.Output.Skip(d.Output.Count - 4));
            }
        }

        [Fact]
        public void UserFilesDownloadedFromOneFolderUploadToAnotherWithSameBytes()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                string from = TempDir(), to = TempDir();
                for (int i = 0; i < ErTables.Length; i++)
                    File.WriteAllText(Path.Combine(from, ErTables[i]), "0 " + i + "\n1 " + i * 2 + "\n");
                Control panel = d.Select("GMAS Firmware");
                Dashboard.Fill(panel, "textBoxDirUF", from);
                Assert.Null(d.Click(panel, "buttonDownloadUF"));
                // ErTBL_5.txt is the last of the six names; its OK line shows the folder download
                // reached it.
                Assert.Contains("File ErTBL_5.txt - " + Error.ec_OK, d.Output);
                Dashboard.Fill(panel, "textBoxDirUF", to);
                // Uploading into the empty second folder recreates each file, and a byte
                // comparison for each name proves the round trip.
                Assert.Null(d.Click(panel, "buttonUploadUF"));
                foreach (string name in ErTables)
                    Assert.Equal(File.ReadAllBytes(Path.Combine(from, name)), File.ReadAllBytes(Path.Combine(to, name)));
            }
        }

        [Fact]
        public void FirmwarePanelMissingPathOrRootOrConnectionShowsBox()
        {
            using (Dashboard d = new Dashboard())
            {
                string missing = Path.Combine(TempDir(), "missing");
                Control panel = d.Select("GMAS Firmware");
                // The temp folder exists but is not a file, so it fails the path check.
                Dashboard.Fill(panel, "textBoxPath", Path.GetTempPath());
                Assert.Equal("FW Download: Invalid path " + Path.GetTempPath(), d.Click(panel, "buttonDown"));
                // The test assembly is an existing file, so the path check passes and the missing
                // connection is reported instead; the path is checked before the connection.
                Dashboard.Fill(panel, "textBoxPath", typeof(Dashboard).Assembly.Location);
                Assert.Equal("FW Download: Invalid connection handler", d.Click(panel, "buttonDown"));
                // With no connection, the user-file download reports the handle before looking at
                // its folder.
                Assert.Equal("UF Transfer: Invalid connection handler", d.Click(panel, "buttonDownloadUF"));
                d.Connect();
                Dashboard.Fill(panel, "textBoxDirUF", missing);
                // Once connected, a folder that does not exist fails downloads and uploads alike,
                // in a box with an empty caption.
                Assert.Equal(": Invalid root " + missing, d.Click(panel, "buttonDownloadUF"));
                Assert.Equal(": Invalid root " + missing, d.Click(panel, "buttonUploadUF"));
            }
        }

        [Fact]
        public void ResourceAndConfigDownloadThenRestartClearsHandle()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                string dir = TempDir();
                // Both files are tiny; "<c/>" is 4 bytes, which the config progress lines report
                // as Transfer 4 and Done 4.
                File.WriteAllText(Path.Combine(dir, "MMCResources.xml"), "<r/>");
                File.WriteAllText(Path.Combine(dir, "Cfg.xml"), "<c/>");
                Control panel = d.Select("Resource & Config");
                Dashboard.Fill(panel, "textBoxPathRes", Path.Combine(dir, "MMCResources.xml"));
                Assert.Null(d.Click(panel, "buttonDownRes"));
                Assert.Contains("Resource Download OK: 0", d.Output);
                // IsCANInternal is false unless ConnectivityData.Default() ran: the ECAT config controls are enabled
                Dashboard.Fill(panel, "textBoxPathCfg", Path.Combine(dir, "Cfg.xml"));
                Assert.Null(d.Click(panel, "buttonDownCfg"));
                Assert.Equal(new[] { "Config Download started!", "ECAT ConfigFile Download: stage - Transfer 4", "ECAT ConfigFile Download: stage - Done 4", "Config Download OK: 0" },
                             d.Output.Skip(d.Output.Count - 4));
                // Restart drops the connection: the handle returns to 0 and the panel disables its
                // resource download button.
                Assert.Null(d.Click(panel, "buttonRestart"));
                Assert.Equal(0, d.Data.Handle);
                Assert.False(Dashboard.Find<Button>(panel, "buttonDownRes").Enabled);
            }
        }

        [Fact]
        public void ResourcePanelMissingPathOrConnectionShowsBoxAndDefaultDisablesConfig()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = d.Select("Resource & Config");
                // Restart without a connection is refused with a box.
                Assert.Equal("Restart G-MAS: Invalid connection handler", d.Click(panel, "buttonRestart"));
                d.Connect();
                // The path boxes are still empty, so each message ends with an empty path.
                Assert.Equal("Resource Download: Invalid path ", d.Click(panel, "buttonDownRes"));
                Assert.Equal("Config Download: Invalid path ", d.Click(panel, "buttonDownCfg"));
                // what the panels call on an internal communication error sets IsCANInternal
                d.Data.Default();
                d.Connect();
                // After Default and a new connect, resource download stays available while the
                // config button and its path box are disabled.
                Assert.True(Dashboard.Find<Button>(panel, "buttonDownRes").Enabled);
                Assert.False(Dashboard.Find<Button>(panel, "buttonDownCfg").Enabled);
                Assert.False(Dashboard.Find<TextBox>(panel, "textBoxPathCfg").Enabled);
            }
        }

        [Fact]
        public void ProgramDownloadedAsUserFileStartsRunsStopsAndIsDeleted()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                // The program exists on the controller only because a user file of that name was
                // downloaded; every panel box names infiloop.gexe.
                DownloadUserFile(d, "infiloop.gexe", "gexe");
                Control panel = d.Select("GMAS Programs");
                // Each box reflects the step before it, so Stop must come before the second
                // running and any-GEXE checks, and Delete before the final exists check.
                Assert.Equal("GMAS Programs: Program infiloop.gexe exists", d.Click(panel, "buttonIsExist"));
                Assert.Equal("GMAS Programs: Program infiloop.gexe was started successfully", d.Click(panel, "buttonStart"));
                Assert.Equal("GMAS Programs: Program infiloop.gexe running", d.Click(panel, "buttonIsRunning"));
                Assert.Equal("GMAS Programs: Program infiloop.gexe is running", d.Click(panel, "buttonIsAnyGEXE"));
                Assert.Equal("GMAS Programs: Program infiloop.gexe was stopped successfully", d.Click(panel, "buttonStop"));
                Assert.Equal("GMAS Programs: Program infiloop.gexe not running", d.Click(panel, "buttonIsRunning"));
                Assert.Equal("GMAS Programs: No GEXE Program running", d.Click(panel, "buttonIsAnyGEXE"));
                Assert.Equal("GMAS Programs: Program infiloop.gexe was removed successfully", d.Click(panel, "buttonDelete"));
                Assert.Equal("GMAS Programs: Program infiloop.gexe not exists", d.Click(panel, "buttonIsExist"));
            }
        }

        [Fact]
        public void ProgramNotDownloadedOrNotConnectedShowsErrorBox()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = d.Select("GMAS Programs");
                // Before connecting, Start is refused because there is no handle.
                Assert.Equal("GMAS Programs: Invalid connection handler", d.Click(panel, "buttonStart"));
                d.Connect();
                // Connected, but with no infiloop.gexe downloaded, each operation fails; the error
                // numbers are asserted as the boxes show them, and Stop's differs from those of
                // Start and Remove.
                Assert.Equal("GMAS Programs: Operation Start for program infiloop.gexe failed with error 7", d.Click(panel, "buttonStart"));
                Assert.Equal("GMAS Programs: Operation Stop for program infiloop.gexe failed with error 8", d.Click(panel, "buttonStop"));
                Assert.Equal("GMAS Programs: Operation Remove for program infiloop.gexe failed with error 7", d.Click(panel, "buttonDelete"));
            }
        }

        [Fact]
        public void GroupMonitorReadsStatePositionErrorVelocityParameterAndMembers()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control panel = d.Select("GroupMonitorNode");
                // Before Enable, the status read leaves Disabled checked.
                Assert.Null(d.Click(panel, "btnReadStatus"));
                Assert.True(Dashboard.Find<CheckBox>(panel, "chbDisabled").Checked);
                Assert.Null(d.Click(panel, "btnEnable"));
                // After Enable, the status line names the standby state, and the check boxes
                // follow it.
                Assert.Equal("Group Read Status Proceed. Status:MC_GROUP_STANDBY_VALID & ", Run(d, panel, "btnReadStatus"));
                Assert.True(Dashboard.Find<CheckBox>(panel, "chbStandby").Checked);
                Assert.False(Dashboard.Find<CheckBox>(panel, "chbDisabled").Checked);
                // Both members start at 0, so the position line opens with [0] [0].
                Assert.StartsWith("Actual Position for Group v01 : [0] [0]", Run(d, panel, "btnReadPosition"));
                Assert.Equal("Group Error accepted. Value is 0", Run(d, panel, "btnReadError"));
                Assert.Equal("Velocity for group v01 accepted. Velocity Path = 0", Run(d, panel, "btnReadVelocity"));
                // Index 1 of the parameter list is MMC_MAX_ACCELERATION_PARAM, as the read-back
                // line names it; the 25 written is read back as 25.
                Dashboard.Find<ComboBox>(panel, "cmbParameter").SelectedIndex = 1;
                Dashboard.Fill(panel, "tbParamValue", "25");
                Assert.Null(d.Click(panel, "btnParamWrite"));
                Assert.Equal("Parameter MMC_MAX_ACCELERATION_PARAM of group v01 = 25", Run(d, panel, "btnParamRead"));
                Dashboard.Fill(panel, "tbParamValue", "x");
                // A non-numeric value is refused in a box with an empty caption.
                Assert.Equal(": Invalid Value", d.Click(panel, "btnParamWrite"));
                Assert.Equal("Members of group v01: a01, a02", Run(d, panel, "btnGetMembersInfo"));
                // End-motion events are turned off before Disable; the status read after Disable
                // shows Disabled checked again.
                Assert.Null(d.Click(panel, "btnDisableEndMotionEvent"));
                Assert.Equal("GroupDisable command accepted  for group v01", Run(d, panel, "btnDisable"));
                Assert.Null(d.Click(panel, "btnReadStatus"));
                Assert.True(Dashboard.Find<CheckBox>(panel, "chbDisabled").Checked);
            }
        }

        [Fact]
        public void GroupOfAClosedConnectionShowsMMCException()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                // Restart closes the connection that the group axis was created on.
                Assert.Null(d.Click(d.Select("Resource & Config"), "buttonRestart"));
                // connected again without Set Group: the group still belongs to the closed connection
                d.Click(d.Select("GetVersionNode"), "btnConnect");
                Control panel = d.Select("GroupMonitorNode");
                // Every group call then fails with an exception box: the monitor's status read and
                // enable, and the spline panel's parameter read and wait.
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnReadStatus"));
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnEnable"));
                Control spline = d.Select("SplineOperationsNode");
                Assert.StartsWith("MMC Exception: ", d.Click(spline, "btnReadParam"));
                Assert.StartsWith("MMC Exception: ", d.Click(spline, "btnWaitFor"));
            }
        }

        [Fact]
        public void GroupMotionParamSetIsReadBackByThePanel()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control panel = d.Select("GroupMotionParamManagmentNode");
                Dashboard.Fill(panel, "tbAcc", "500");
                Dashboard.Fill(panel, "tbVelocity", "50");
                Dashboard.Fill(panel, "tbEndPoint1", "3");
                // The buffered mode is picked by its enum value, not by list index.
                Dashboard.Find<ComboBox>(panel, "cmbBuffMode").SelectedItem = MC_BUFFERED_MODE_ENUM.mcBuffered;
                Assert.Null(d.Click(panel, "btnSet"));
                // btnSet copies each box into the group axis object, which is read straight back
                // here.
                Assert.Equal(500, d.Data.GroupAxis.Acceleration);
                Assert.Equal(50, d.Data.GroupAxis.Velocity);
                Assert.Equal(3, d.Data.GroupAxis.EndPoint[1]);
                Assert.Equal(MC_BUFFERED_MODE_ENUM.mcBuffered, d.Data.GroupAxis.GroupBufferedMode);
                Dashboard.Fill(panel, "tbAcc", "1");
                // After Set Axis the panel shows the stored 500 again, not the 1 that was typed
                // but never Set.
                d.Click(d.Select("GetVersionNode"), "btnSetAxis");
                Assert.Equal("500", Dashboard.Find<TextBox>(panel, "tbAcc").Text);
                Dashboard.Fill(panel, "tbAcc", "fast");
                // A non-numeric acceleration is refused in an argument-error box.
                Assert.Equal("Argument Error: Acceleration Value Error", d.Click(panel, "btnSet"));
            }
        }

        [Fact]
        public void SplineSequenceOfDownloadedPathWritesLengthsAndReturns()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                // Three points give two segments: (0,0) to (3,4) is 5 long and (3,4) to (3,10) is
                // 6 long, the lengths logged as N 1 and N 2.
                DownloadUserFile(d, "sample.spln", "0 0\n3 4\n3 10\n");
                Control monitor = d.Select("GroupMonitorNode");
                // The group must be enabled for the move, and the end-motion event turned on so
                // that its line is logged between the move and the unselect.
                Assert.Null(d.Click(monitor, "btnEnable"));
                Assert.Null(d.Click(monitor, "btnEnableEndMotionEvent"));
                Control panel = d.Select("SplineOperationsNode");
                // Init Table comes before Select Path, and one Select Path click runs the whole
                // sequence: select, lengths, move, end event, unselect.
                Assert.Null(d.Click(panel, "buttonInitTable"));
                Assert.Null(d.Click(panel, "btnSelectPath"));
                Assert.Equal(new[] { "SelectPath command accepted  for group v01", "Path lengths (2) : ", "    N 1 - 5", "    N 2 - 6",
                                     "FuncID = END_MOTION_EVENT, FLong = 16, SLong = 0, StrData = v01", "MovePath command accepted  for group v01",
                                     "UnSelectPath command accepted  for group v01" },
                             d.Output.Skip(d.Output.Count - 7));
                // Member index 1 takes the second coordinate of each point, so it ends at the last
                // point's 10.
                Assert.Equal(10, d.Data.GetGroupAxes(out _)[1].GetActualPosition());
                // the path was unselected: a second sequence selects it anew
                Assert.Null(d.Click(panel, "btnSelectPath"));
            }
        }

        [Fact]
        public void SplineOfMissingOrOnePointPathOrDisabledGroupShowsWhy()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control panel = d.Select("SplineOperationsNode");
                // With no path file downloaded, selecting fails with an exception box.
                Assert.StartsWith("MmcException: ", d.Click(panel, "btnSelectPath"));
                DownloadUserFile(d, "sample.spln", "1 1\n");
                // DownloadUserFile left the firmware node selected, so the spline node is selected
                // again before clicking.
                panel = d.Select("SplineOperationsNode");
                // One point gives no segment, so the lengths call fails with 0, logged as an
                // output line rather than a box.
                Assert.Equal("Path lengths failed: 0", Run(d, panel, "btnSelectPath"));
                DownloadUserFile(d, "sample.spln", "1 1\n2 2\n");
                panel = d.Select("SplineOperationsNode");
                // Two points make a path, but the group was never enabled, so an exception box
                // comes first and the disabled box last.
                Assert.Equal("Motion: Group is disabled", d.Click(panel, "btnSelectPath"));
                // Boxes keeps every box of the click, and the one before the last is the
                // exception.
                Assert.StartsWith("MmcException: ", d.Boxes[d.Boxes.Count - 2]);
            }
        }

        [Fact]
        public void SplineParametersWrittenAreReadInBoxesAndWaitForReturns()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = d.Select("SplineOperationsNode");
                Assert.False(Dashboard.Find<Button>(panel, "btnWrite").Enabled); // no group yet
                d.Connect();
                panel = d.Select("SplineOperationsNode");
                Dashboard.Fill(panel, "tbValue", "7");
                Assert.Null(d.Click(panel, "btnWrite"));
                // The read boxes name MMC_MAX_VELOCITY_PARAM and MMC_ENABLE_LIMITS_PARAM and show
                // the value just written.
                Assert.Equal(": Result of ReadParameter = 7\nParam Name = MMC_MAX_VELOCITY_PARAM", d.Click(panel, "btnReadParam"));
                Dashboard.Fill(panel, "tbBoolValue", "1");
                Assert.Null(d.Click(panel, "btnWriteBool"));
                Assert.Equal(": Result of ReadBoolParameter = 1\nParam Name = MMC_ENABLE_LIMITS_PARAM", d.Click(panel, "btnReadBoolParam"));
                // Wait For returns without a box while the group is idle.
                Assert.Null(d.Click(panel, "btnWaitFor"));
                Dashboard.Fill(panel, "tbValue", "x");
                // An empty bool value is refused in the same way as the non-numeric one.
                Dashboard.Fill(panel, "tbBoolValue", "");
                Assert.Equal(": Invalid Value", d.Click(panel, "btnWrite"));
                Assert.Equal(": Invalid Value", d.Click(panel, "btnWriteBool"));
            }
        }
    }
}
