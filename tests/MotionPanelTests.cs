/*
 * Checks the single-axis motion panels, Moving Absolute, Moving Velocity, Homing 402 and PVT,
 * against the position shown by the monitor panel and the axis object in d.Data. Facts power the
 * axis on through Moving Absolute's ON before moving, except the one showing that motion without
 * power is refused. MoveOnEachPanel feeds one text into every input of the four panels and
 * collects each move's box, so one call checks the same refusal on all of them.
 */
using System.Windows.Forms;
using Xunit;

namespace MMCLibDotNET_Test_2010.Tests
{
    public class MotionPanelTests
    {
        // connects and powers the axis on with Moving Absolute's ON; returns that panel
        private static Control ConnectAndPowerOn(Dashboard d)
        {
            d.Connect();
            Control moving = d.Select("MovingNode");
            Assert.Null(d.Click(moving, "btnOn"));
            return moving;
        }

        // ActualMonitor's "Get Actual Position" output
        private static string MonitorPosition(Dashboard d)
        {
            // Only the 'Position = N.' prefix is compared by callers; the rest of the line, an
            // average call time, varies.
            Assert.Null(d.Click(d.Select("MonitorNode"), "btnPosAccept"));
            return d.Output[d.Output.Count - 1];
        }

        // every text box of the four panels filled with text, then each panel's move; the boxes shown
        private static string[] MoveOnEachPanel(Dashboard d, string text)
        {
            Control moving = d.Select("MovingNode");
            // Each panel is filled just before its button is clicked, so the returned boxes are in
            // the order Moving, Velocity, Homing, PVT.
            Dashboard.Fill(moving, "tbPosition", text);
            string movingBox = d.Click(moving, "btnMove");
            Control velocity = d.Select("MovingVelocityNode");
            Dashboard.Fill(velocity, "tbVelocity", text);
            string velocityBox = d.Click(velocity, "btnMove");
            Control homing = d.Select("MovingHomeNode402");
            Dashboard.Fill(homing, "tbMethod", text);
            Dashboard.Fill(homing, "tbPosition", text);
            string homingBox = d.Click(homing, "btnHome");
            Control pvt = d.Select("PVT Control");
            // All three PVT lists get the same text, one element each, so list lengths always
            // match in this helper.
            Dashboard.Fill(pvt, "tbPositions", text);
            Dashboard.Fill(pvt, "tbVelocities", text);
            Dashboard.Fill(pvt, "tbTimes", text);
            return new[] { movingBox, velocityBox, homingBox, d.Click(pvt, "btnMovePVT") };
        }

        [Fact]
        public void MoveAbsoluteTo100ThenMinus50ShowsInMonitor()
        {
            using (Dashboard d = new Dashboard())
            {
                Control moving = ConnectAndPowerOn(d);
                Dashboard.Fill(moving, "tbPosition", "100");
                Assert.Null(d.Click(moving, "btnMove"));
                Assert.StartsWith("Position = 100.", MonitorPosition(d));
                // The old panel reference is filled and MovingNode is reselected for the click;
                // the new target replaces 100, so the monitor shows -50.
                Dashboard.Fill(moving, "tbPosition", "-50");
                Assert.Null(d.Click(d.Select("MovingNode"), "btnMove"));
                Assert.StartsWith("Position = -50.", MonitorPosition(d));
            }
        }

        [Fact]
        public void MotionWhileAxisOffShowsMMCException()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                foreach (string box in MoveOnEachPanel(d, "5"))
                    Assert.StartsWith("MMC Exception: ", box);
                // No move ran, so the position read straight from the axis object is still 0.
                Assert.Equal(0, d.Data.SingleAxis.GetActualPosition());
            }
        }

        [Fact]
        public void MoveVelocityRunsUntilStop()
        {
            using (Dashboard d = new Dashboard())
            {
                ConnectAndPowerOn(d);
                Control velocity = d.Select("MovingVelocityNode");
                Dashboard.Fill(velocity, "tbVelocity", "500");
                Assert.Null(d.Click(velocity, "btnMove"));
                Control monitor = d.Select("MonitorNode");
                Assert.Null(d.Click(monitor, "btnReadStatus"));
                // After a velocity move the status shows continuous motion until Stop, which
                // clears it and sets stand still.
                Assert.True(Dashboard.Find<CheckBox>(monitor, "chbContMotion").Checked);
                Assert.Null(d.Click(d.Select("MovingVelocityNode"), "btnStop"));
                Assert.Null(d.Click(monitor, "btnReadStatus"));
                Assert.False(Dashboard.Find<CheckBox>(monitor, "chbContMotion").Checked);
                Assert.True(Dashboard.Find<CheckBox>(monitor, "chbStandStill").Checked);
            }
        }

        [Fact]
        public void Homing402SetsPositionToHomePosition()
        {
            using (Dashboard d = new Dashboard())
            {
                ConnectAndPowerOn(d);
                Control homing = d.Select("MovingHomeNode402");
                Dashboard.Fill(homing, "tbMethod", "35");
                // The entered home position 250 becomes the actual position after homing.
                Dashboard.Fill(homing, "tbPosition", "250");
                Assert.Null(d.Click(homing, "btnHome"));
                Assert.StartsWith("Position = 250.", MonitorPosition(d));
            }
        }

        [Fact]
        public void PvtEndsAtLastPointAndRefusesListsOfDifferentLengths()
        {
            using (Dashboard d = new Dashboard())
            {
                ConnectAndPowerOn(d);
                Control pvt = d.Select("PVT Control");
                Dashboard.Fill(pvt, "tbPositions", "10,20,30");
                // Three positions, velocities and times; the move ends at the last position, 30.
                Dashboard.Fill(pvt, "tbVelocities", "100,100,0");
                Dashboard.Fill(pvt, "tbTimes", "0.1,0.1,0.1");
                Assert.Null(d.Click(pvt, "btnMovePVT"));
                Assert.StartsWith("Position = 30.", MonitorPosition(d));
                Dashboard.Fill(pvt, "tbPositions", "40,50,60");
                // Two velocities for three positions are refused with an MMC Exception, and the
                // axis stays at 30 from the previous profile.
                Dashboard.Fill(pvt, "tbVelocities", "100,0");
                Assert.StartsWith("MMC Exception: ", d.Click(pvt, "btnMovePVT"));
                Assert.Equal(30, d.Data.SingleAxis.GetActualPosition());
            }
        }

        [Fact]
        public void NonNumberShowsInvalidValue()
        {
            using (Dashboard d = new Dashboard())
            {
                ConnectAndPowerOn(d);
                // 'x' is not a number on any of the four panels, so each box is ': Invalid Value'
                // and the axis does not move from 0.
                Assert.Equal(new[] { ": Invalid Value", ": Invalid Value", ": Invalid Value", ": Invalid Value" },
                             MoveOnEachPanel(d, "x"));
                Assert.Equal(0, d.Data.SingleAxis.GetActualPosition());
            }
        }
    }
}
