/*
 * Exercises motion of group v01 through the dashboard: points are set on the parameter panel, the
 * group is enabled on the monitor panel, a move is started on the moving panel, and the position
 * is read back as the last output line of Read Position. The facts cover linear and circular
 * moves, a move on a disabled group, and error correction activation before and after its tables
 * are downloaded.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MMCLibDotNET_Test_2010.Tests
{
    public class GroupMotionPanelTests
    {
        // the MMC Exception box of an MMCException
        private const string Box = "MMC Exception: ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMCException: ";

        // GroupMotionParamManagment: the group's aux and end points, then Set
        private static void SetPoints(Dashboard d, string aux0, string aux1, string end0, string end1)
        {
            // Set must succeed with no box before a later move relies on these points.
            Control param = d.Select("GroupMotionParamManagmentNode");
            Dashboard.Fill(param, "tbAuxPoint0", aux0);
            Dashboard.Fill(param, "tbAuxPoint1", aux1);
            Dashboard.Fill(param, "tbEndPoint0", end0);
            Dashboard.Fill(param, "tbEndPoint1", end1);
            Assert.Null(d.Click(param, "btnSet"));
        }

        // GroupMonitor's Read Position, its output line
        private static string ReadPosition(Dashboard d)
        {
            // The expected lines list three bracketed coordinates, and the third is 0 in every
            // case.
            Assert.Null(d.Click(d.Select("GroupMonitorNode"), "btnReadPosition"));
            return d.Output[d.Output.Count - 1];
        }

        [Fact]
        public void LinearMoveEndsAtEndPoint()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                // From the origin to end point 10,20; the aux point is set to 0,0 and the linear
                // move ends at the end point.
                SetPoints(d, "0", "0", "10", "20");
                Assert.Null(d.Click(d.Select("GroupMonitorNode"), "btnEnable"));
                Assert.Null(d.Click(d.Select("GroupMovingNode"), "btnMoveLinear"));
                Assert.StartsWith("Actual Position for Group v01 : [10] [20] [0]", ReadPosition(d));
            }
        }

        [Fact]
        public void CircularMoveEndsAtEndPointAndRefusesThreePointsOnALine()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Assert.Null(d.Click(d.Select("GroupMonitorNode"), "btnEnable"));
                // Aux 5,10 lies on the line from the origin to 10,20 (both have y = 2x), so no arc
                // fits; the move is refused and the group stays at the origin.
                SetPoints(d, "5", "10", "10", "20");
                Assert.StartsWith(Box + "Invalid argument: start, aux point and end point on one line", d.Click(d.Select("GroupMovingNode"), "btnMoveCircular"));
                Assert.StartsWith("Actual Position for Group v01 : [0] [0] [0]", ReadPosition(d));
                // Aux 10,0 is off that line, so the arc through the origin, 10,0 and 10,20 is
                // accepted and ends at 10,20.
                SetPoints(d, "10", "0", "10", "20");
                Assert.Null(d.Click(d.Select("GroupMovingNode"), "btnMoveCircular"));
                Assert.StartsWith("Actual Position for Group v01 : [10] [20] [0]", ReadPosition(d));
            }
        }

        [Fact]
        public void MoveOnDisabledGroupShowsMMCException()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                SetPoints(d, "0", "0", "10", "20");
                // Without btnEnable the move shows a box naming the group, and the position stays
                // at the origin.
                Assert.StartsWith(Box + "Group is disabled: v01", d.Click(d.Select("GroupMovingNode"), "btnMoveLinear"));
                Assert.StartsWith("Actual Position for Group v01 : [0] [0] [0]", ReadPosition(d));
            }
        }

        [Fact]
        public void ActivateFailsBeforeTablesAreDownloadedThenWritesALineAMember()
        {
            string dir = Path.Combine(Path.GetTempPath(), "GroupMotionPanelTests");
            Directory.CreateDirectory(dir);
            // One table per member, ErTBL_0.txt and ErTBL_1.txt, matching the activation lines
            // expected below for a01 and a02.
            File.WriteAllText(Path.Combine(dir, "ErTBL_0.txt"), "0 0\n100 0.01\n");
            File.WriteAllText(Path.Combine(dir, "ErTBL_1.txt"), "0 0\n100 -0.02\n");
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control correction = d.Select("ErrorCorrection");
                // The output count before the failing activation must not change, so a failure on
                // the first table writes no activation line at all.
                int lines = d.Output.Count;
                Assert.StartsWith(Box + "File not found: ErTBL_0.txt", d.Click(correction, "btnActivate"));
                Assert.Equal(lines, d.Output.Count);

                Control firmware = d.Select("GMAS Firmware");
                // The whole folder is given as the user file source here, where the CAM fact
                // passes a single file, and this one click downloads both tables.
                Dashboard.Fill(firmware, "textBoxDirUF", dir);
                Assert.Null(d.Click(firmware, "buttonDownloadUF"));
                lines = d.Output.Count;
                Assert.Null(d.Click(d.Select("ErrorCorrection"), "btnActivate"));
                Assert.Equal(new[] { "ErrorCorrection ErTBL_0.txt activated for axis a01", "ErrorCorrection ErTBL_1.txt activated for axis a02" },
                             d.Output.GetRange(lines, d.Output.Count - lines));
            }
            // Deleted after the dashboard is disposed, so the next run writes and downloads fresh
            // tables.
            Directory.Delete(dir, true);
        }
    }
}
