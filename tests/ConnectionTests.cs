/*
 * Connection-panel tests on the real SampleForm: each builds a Dashboard, drives the
 * GetVersionNode panel by filling boxes and clicking, then checks ConnectivityData, the output
 * list and the message boxes that Click collects. A null from Click means no box was shown. A
 * returned string is the box caption, a colon, then its text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MMCLibDotNET_Test_2010.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void ConnectSetsHandleAxisAndGroup()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Assert.NotEqual(0, d.Data.Handle);
                Assert.Equal("a01", d.Data.SingleAxis.AxisName);
                Assert.Equal("v01", d.Data.GroupAxis.AxisName);
                Assert.True(d.Data.IsValid);
                byte count;
                // GetGroupAxes fills an array and reports the member count through count, so
                // Take(count) drops any unused slots; the default group v01 holds a01 and a02, in
                // that order.
                Assert.Equal(new[] { "a01", "a02" }, d.Data.GetGroupAxes(out count).Take(count).Select(a => a.AxisName));
                Assert.Contains(d.Output, l => l.StartsWith("Connected to G-MAS 127.0.0.1"));
            }
        }

        [Fact]
        public void DisconnectClearsHandle()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = d.Connect();
                Assert.Null(d.Click(panel, "btnDisconnect"));
                Assert.Equal(0, d.Data.Handle);
                Assert.Null(d.Data.SingleAxis);
                Assert.Null(d.Data.GroupAxis);
                // With no connection, Set Axis is disabled, so Click would fail its Enabled
                // assertion on that button.
                Assert.False(Dashboard.Find<Button>(panel, "btnSetAxis").Enabled);
            }
        }

        [Fact]
        public void MalformedIPShowsFormatBoxAndConnectsNothing()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = d.Select("GetVersionNode");
                Dashboard.Fill(panel, "tbLocalIP", "127.0.0.x");
                // The local address is checked first; only once it parses is the remote box
                // checked, and neither failure opens a connection.
                Assert.Equal("IP format error: Wrong local IP format. Please, correct current address.", d.Click(panel, "btnConnect"));
                Dashboard.Fill(panel, "tbLocalIP", "127.0.0.1");
                Dashboard.Fill(panel, "tbRemoteIP", "remote");
                Assert.Equal("IP format error: Wrong remote IP format. Please, correct current address.", d.Click(panel, "btnConnect"));
                Assert.Equal(0, d.Data.Handle);
            }
        }

        [Fact]
        public void LocalAddressNotOfThisMachineShowsConnectionFailed()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = d.Select("GetVersionNode");
                // TEST-NET-1: no interface here holds it; it is only bound, never sent to
                Dashboard.Fill(panel, "tbLocalIP", "192.0.2.1");
                string box = d.Click(panel, "btnConnect");
                // Only the prefix is compared, so any text the box adds after the exception code
                // does not matter.
                Assert.StartsWith("Connection Failed: MMC Exception (2)", box);
                Assert.Equal(0, d.Data.Handle);
            }
        }

        [Fact]
        public void UnknownAxisNameShowsMMCException()
        {
            using (Dashboard d = new Dashboard())
            {
                Control panel = d.Connect();
                Dashboard.Fill(panel, "tbAxisName", "a09");
                Assert.StartsWith("MMC Exception: ", d.Click(panel, "btnSetAxis"));
                // A failed Set Axis leaves the axis chosen by Connect in place.
                Assert.Equal("a01", d.Data.SingleAxis.AxisName);
            }
        }

        [Fact]
        public void OutputContextMenuClearEmptiesTheList()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                ListBox list = (ListBox)d.Form.Controls.Find("listBoxOut", true)[0];
                // The first item of the output list's context menu is the one that empties it.
                list.ContextMenuStrip.Items[0].PerformClick();
                Assert.Empty(d.Output);
            }
        }
    }
}
