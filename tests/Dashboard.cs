using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMAS_Lib_test;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MMCLibDotNET_Test_2010.Tests
{
    /// <summary>
    /// The real SampleForm, shown, driven as a user drives it: select a node, fill text boxes, click.
    /// </summary>
    public sealed class Dashboard : IDisposable
    {
        public readonly SampleForm Form = new SampleForm();

        // caption and text of every message box shown during a click
        public readonly List<string> Boxes = new List<string>();

        public Dashboard()
        {
            Form.Show();
            // DoEvents lets the form's load and layout messages run before any control is looked
            // up.
            Application.DoEvents();
        }

        public ConnectivityData Data
        {
            get { return Form.ConnectData; }
        }

        public List<string> Output
        {
            get { return ((ListBox)Form.Controls.Find("listBoxOut", true)[0]).Items.Cast<object>().Select(o => (string)o).ToList(); }
        }

        // selects the tree node of that Name and returns the panel control it shows
        public Control Select(string nodeName)
        {
            TreeView tree = (TreeView)Form.Controls.Find("tvExample", true)[0];
            TreeNode node = tree.Nodes.Find(nodeName, true)[0];
            tree.SelectedNode = node;
            // Setting SelectedNode only queues the tree's events. DoEvents runs them, so the panel
            // held in the node's Tag is shown.
            Application.DoEvents();
            return (Control)node.Tag;
        }

        public static T Find<T>(Control panel, string name) where T : Control
        {
            // Indexing [0] throws when no control has that name, so a renamed control fails the
            // test at once.
            return (T)panel.Controls.Find(name, true)[0];
        }

        public static void Fill(Control panel, string textBox, string text)
        {
            Find<TextBox>(panel, textBox).Text = text;
        }

        // clicks the button; a message box it shows is read into Boxes and closed. Returns the last box, or null.
        public string Click(Control panel, string button)
        {
            int before = Boxes.Count;
            // A Forms timer ticks on the UI thread, including inside the modal loop a message box
            // runs while PerformClick is blocked in it. The 50 ms tick closes the box so the click
            // can return.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Application.OpenForms is process-wide, which is why test parallelization is
                // disabled for the assembly. ToList takes a snapshot because Close changes the
                // collection during enumeration.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm")
                        continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // A box is recorded as "caption: text". If the private field is not found,
                    // only "caption: " is kept. A box with an empty caption reads ": text".
                    Boxes.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                Button b = Find<Button>(panel, button);
                // PerformClick does nothing on a disabled button, which would otherwise pass as a
                // click that showed no box.
                Assert.True(b.Enabled, button + " is disabled");
                b.PerformClick();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            // Earlier boxes stay in Boxes, so a click that showed several can still be read
            // through it.
            return Boxes.Count > before ? Boxes[Boxes.Count - 1] : null;
        }

        // Connection panel: Connect, then Set Axis and Set Group with the default names
        public Control Connect()
        {
            Control panel = Select("GetVersionNode");
            Assert.Null(Click(panel, "btnConnect"));
            Assert.Null(Click(panel, "btnSetAxis"));
            Assert.Null(Click(panel, "btnSetGroup"));
            return panel;
        }

        public void Dispose()
        {
            // DoEvents after Dispose lets the close messages run before the next test shows its
            // form.
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
        }
    }
}
