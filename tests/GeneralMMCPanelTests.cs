/*
 * Drives the general dashboard panels through xunit facts: MMC management error descriptions, CAM
 * table load and unload, drive firmware and PAL downloads, and error policy set and get. Each fact
 * opens a Dashboard in a using block, usually calls Connect, picks a panel with Select by node
 * name, fills text boxes with Fill and presses buttons with Click. The facts treat Click's result
 * as the text of the box a button shows, with null meaning no box, and read printed results from
 * d.Output. Files a fact needs are written to a shared temp folder before the dashboard opens.
 */
using System.IO;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using Xunit;

namespace MMCLibDotNET_Test_2010.Tests
{
    public class GeneralMMCPanelTests
    {
        /// <summary>
        /// Returns one fixed folder under the system temp path and creates it when absent, so every
        /// fact and every run shares it; files in it are overwritten on each run and never deleted
        /// here.
        /// </summary>
        private static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "GeneralMMCPanelTests");
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void MMCManagmentDescribesTheCodeOfAnUnknownAxis()
        {
            using (Dashboard d = new Dashboard())
            {
                Control connection = d.Connect();
                Dashboard.Fill(connection, "tbAxisName", "a09");
                Assert.Contains("Unknown axis or group name: a09", d.Click(connection, "btnSetAxis"));

                // Error code 3 is looked up on the management panel; a found description is
                // printed to Output instead of shown as a box, which is why Click must return
                // null.
                Control panel = d.Select("MMCManagmentNode");
                Dashboard.Fill(panel, "textBoxErrorCode", "3");
                Assert.Null(d.Click(panel, "buttonGetDescription"));
                Assert.Contains("Error 3: Unknown axis or group name. Category: Configuration", d.Output);
            }
        }

        [Fact]
        public void CamPanelLoadsAndUnloadsATableDownloadedAsUserFile()
        {
            string path = Path.Combine(TempFolder(), "cam.txt");
            // The CAM panel is given only the bare name cam.txt, so the three-line table is first
            // downloaded as a user file from the firmware panel.
            File.WriteAllText(path, "0 0\n1 10\n2 20\n");
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control firmware = d.Select("GMAS Firmware");
                Dashboard.Fill(firmware, "textBoxDirUF", path);
                Assert.Null(d.Click(firmware, "buttonDownloadUF"));

                Control panel = d.Select("CAMPanel");
                Dashboard.Fill(panel, "textBoxFileName", "cam.txt");
                Assert.Null(d.Click(panel, "buttonLoad"));
                Assert.Null(d.Click(panel, "buttonUnload"));
                // Both lines carry a memory handle whose value is not compared, so only the
                // prefixes are matched.
                Assert.Contains(d.Output, l => l.StartsWith("CAM table cam.txt loaded. Memory handle = "));
                Assert.Contains(d.Output, l => l.StartsWith("CAM table unloaded. Memory handle = "));

                // A name that was never downloaded makes Load show an MMC Exception box instead of
                // an output line.
                Dashboard.Fill(panel, "textBoxFileName", "missing.txt");
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "buttonLoad"));
            }
        }

        [Fact]
        public void DriveFirmwareAndPalDownloadsReportStartProgressAndOk()
        {
            string firmware = Path.Combine(TempFolder(), "drive.abs");
            string pal = Path.Combine(TempFolder(), "drive.pal");
            // Zero-filled files of 100 and 40 bytes; the Transfer and Done lines below report
            // these byte counts, so changing a size changes the expected text.
            File.WriteAllBytes(firmware, new byte[100]);
            File.WriteAllBytes(pal, new byte[40]);
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control panel = d.Select("Drive Firmware & PAL");
                Dashboard.Fill(panel, "textBoxPathFW", firmware);
                Dashboard.Fill(panel, "textBoxPathPAL", pal);
                Assert.Null(d.Click(panel, "buttonDownFW"));
                Assert.Null(d.Click(panel, "buttonDownPAL"));
                // The expected text has four lines per download, started, Transfer, Done and OK,
                // so the last eight lines are the firmware run followed by the PAL run in click
                // order.
                Assert.Equal(new[] { "Drive FW Download started!", "Drive FW Download: stage - Transfer 100",
                                     "Drive FW Download: stage - Done 100", "Drive FW Download OK: 0",
                                     "PAL Download started!", "PAL Download: stage - Transfer 40",
                                     "PAL Download: stage - Done 40", "PAL Download OK: 0" },
                             d.Output.GetRange(d.Output.Count - 8, 8));
            }
        }

        [Fact]
        public void ErrorPolicyGetReturnsTheReactionSetForEachCode()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control panel = d.Select("MMC Error Policy");
                // The reaction combo box is both the input for Set and where Get writes its
                // answer, so the checks below read SelectedItem back.
                ComboBox reaction = Dashboard.Find<ComboBox>(panel, "comboBoxReaction");
                Dashboard.Fill(panel, "textBoxErrorCode", "3");
                reaction.SelectedItem = MMC_ERROR_REACTION_ENUM.MMC_STOP_AXIS;
                Assert.Null(d.Click(panel, "buttonSet"));
                Dashboard.Fill(panel, "textBoxErrorCode", "4");
                reaction.SelectedItem = MMC_ERROR_REACTION_ENUM.MMC_DISABLE_ALL;
                Assert.Null(d.Click(panel, "buttonSet"));

                // Before this Get the combo still holds MMC_DISABLE_ALL from the last Set, so
                // seeing MMC_STOP_AXIS shows Get read the reaction stored for code 3, not the one
                // set last.
                Dashboard.Fill(panel, "textBoxErrorCode", "3");
                Assert.Null(d.Click(panel, "buttonGet"));
                Assert.Equal(MMC_ERROR_REACTION_ENUM.MMC_STOP_AXIS, reaction.SelectedItem);
                Dashboard.Fill(panel, "textBoxErrorCode", "4");
                Assert.Null(d.Click(panel, "buttonGet"));
                Assert.Equal(MMC_ERROR_REACTION_ENUM.MMC_DISABLE_ALL, reaction.SelectedItem);
                Assert.Contains("Error policy of error 4: MMC_DISABLE_ALL", d.Output);
            }
        }

        [Fact]
        public void BadNumbersAndMissingPathsAreRefused()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control panel = d.Select("MMCManagmentNode");
                // A non-numeric code gives the box ': Invalid Value' on both error panels; the
                // download buttons instead check that the path exists and echo it in the box.
                Dashboard.Fill(panel, "textBoxErrorCode", "x");
                Assert.Equal(": Invalid Value", d.Click(panel, "buttonGetDescription"));
                panel = d.Select("MMC Error Policy");
                Dashboard.Fill(panel, "textBoxErrorCode", "x");
                Assert.Equal(": Invalid Value", d.Click(panel, "buttonSet"));
                panel = d.Select("Drive Firmware & PAL");
                string missing = Path.Combine(TempFolder(), "missing.abs");
                Dashboard.Fill(panel, "textBoxPathFW", missing);
                Assert.Equal("Drive FW Download: Invalid path " + missing, d.Click(panel, "buttonDownFW"));
                Dashboard.Fill(panel, "textBoxPathPAL", missing);
                Assert.Equal("PAL Download: Invalid path " + missing, d.Click(panel, "buttonDownPAL"));
            }
        }

        [Fact]
        public void WithoutConnectionPanelsShowInvalidConnectionHandler()
        {
            using (Dashboard d = new Dashboard())
            {
                // Without Connect each panel reports an invalid connection handler prefixed with
                // its own title, while the drive firmware panel keeps its download button
                // disabled.
                Assert.Equal("MMC Managment: Invalid connection handler", d.Click(d.Select("MMCManagmentNode"), "buttonGetDescription"));
                Assert.Equal("CAM Table: Invalid connection handler", d.Click(d.Select("CAMPanel"), "buttonLoad"));
                Assert.Equal("MMC Error Policy: Invalid connection handler", d.Click(d.Select("MMC Error Policy"), "buttonGet"));
                Assert.False(Dashboard.Find<Button>(d.Select("Drive Firmware & PAL"), "buttonDownFW").Enabled);
            }
        }
    }
}
