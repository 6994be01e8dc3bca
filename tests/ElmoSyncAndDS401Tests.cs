/*
 * Tests of the synchronous parameter and array panel and of the DS401 I/O panel. Each test
 * connects with Dashboard.Connect, selects a node, fills its boxes and clicks, then reads the
 * newest lines of the output list, which the Get and Read buttons append to. The sync and async
 * panels share one variable store, so a value set on one panel is read back through the other.
 */
using System.Windows.Forms;
using Xunit;

namespace MMCLibDotNET_Test_2010.Tests
{
    public class ElmoSyncAndDS401Tests
    {
        [Fact]
        public void SyncGetParamReadsSyncAndAsyncSets()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                // KP is set through the async panel and read later through the sync one.
                Control async = d.Select("ElmoAxisManagmentNode");
                Dashboard.Fill(async, "tbParamName", "KP");
                Dashboard.Fill(async, "tbParamValue", "12");
                Assert.Null(d.Click(async, "btnSetParam"));

                Control sync = d.Select("ElmoAxisSyncManagmentNode");
                Dashboard.Fill(sync, "tbParamName", "UI");
                Dashboard.Fill(sync, "tbParamValue", "7");
                Assert.Null(d.Click(sync, "btnSetParam"));
                Assert.Null(d.Click(sync, "btnGetParam"));
                // Each Get appends one line, so the last output line is the result of this read.
                Assert.Equal("Elmo GetParam UI = 7", d.Output[d.Output.Count - 1]);
                Dashboard.Fill(sync, "tbParamName", "KP");
                Assert.Null(d.Click(sync, "btnGetParam"));
                Assert.Equal("Elmo GetParam KP = 12", d.Output[d.Output.Count - 1]);
            }
        }

        [Fact]
        public void SyncSetArrayThenGetArrayAtTwoIndexes()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control sync = d.Select("ElmoAxisSyncManagmentNode");
                Dashboard.Fill(sync, "tbArrName", "UI");
                // Two index and value pairs, one of them negative, show that each array index
                // keeps its own value.
                foreach (string[] iv in new[] { new[] { "1", "5" }, new[] { "2", "-9" } })
                {
                    Dashboard.Fill(sync, "tbArrIndex", iv[0]);
                    Dashboard.Fill(sync, "tbValue", iv[1]);
                    Assert.Null(d.Click(sync, "btnSetArr"));
                }
                Dashboard.Fill(sync, "tbArrIndex", "1");
                Assert.Null(d.Click(sync, "btnGetArrayValue"));
                Dashboard.Fill(sync, "tbArrIndex", "2");
                Assert.Null(d.Click(sync, "btnGetArrayValue"));
                // The last two lines are the reads at index 1 and index 2, in click order: 5, then
                // -9.
                Assert.Equal(new[] { "Elmo GetArray UI[1] = 5", "Elmo GetArray UI[2] = -9" }, d.Output.GetRange(d.Output.Count - 2, 2));
            }
        }

        [Fact]
        public void SyncGetOfNameNeverSetShowsMMCException()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control sync = d.Select("ElmoAxisSyncManagmentNode");
                // XQ is never set in this test, so both the parameter read and the array read fail
                // with an exception box, and no Get line is logged.
                Dashboard.Fill(sync, "tbParamName", "XQ");
                Assert.StartsWith("MMC Exception: ", d.Click(sync, "btnGetParam"));
                Dashboard.Fill(sync, "tbArrName", "XQ");
                Dashboard.Fill(sync, "tbArrIndex", "3");
                Assert.StartsWith("MMC Exception: ", d.Click(sync, "btnGetArrayValue"));
                Assert.DoesNotContain(d.Output, l => l.StartsWith("Elmo Get"));
            }
        }

        [Fact]
        public void DS401WriteOutputsReadBackAndReadInputs()
        {
            using (Dashboard d = new Dashboard())
            {
                d.Connect();
                Control ds = d.Select("NodeDS401");
                // Subindex 1 is given 165 and subindex 2 is given 3 on the outputs object.
                foreach (string[] sv in new[] { new[] { "1", "165" }, new[] { "2", "3" } })
                {
                    Dashboard.Fill(ds, "tbSubindex", sv[0]);
                    Dashboard.Fill(ds, "tbValue", sv[1]);
                    Assert.Null(d.Click(ds, "btnWriteOutputs"));
                }
                Dashboard.Fill(ds, "tbSubindex", "1");
                Assert.Null(d.Click(ds, "btnReadOutputs"));
                Dashboard.Fill(ds, "tbSubindex", "2");
                Assert.Null(d.Click(ds, "btnReadOutputs"));
                // Read Inputs uses the subindex still in the box, which is 2; inputs are never
                // written here and read 0.
                Assert.Null(d.Click(ds, "btnReadInputs"));
                Assert.Equal(new[] { "DS401 Outputs 0x6200:1 = 165", "DS401 Outputs 0x6200:2 = 3", "DS401 Inputs 0x6000:2 = 0" },
                             d.Output.GetRange(d.Output.Count - 3, 3));
            }
        }
    }
}
