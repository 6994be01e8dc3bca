/*
 * Builds the main window: a tree of example pages on the left, four host panels stacked on the
 * right and an output list at the bottom. The constructor creates one ConnectivityData writing to
 * the output list, then builds a page control for each top-level node and each of its direct
 * children whose Name it recognises, initialises it with that shared data and one host panel, and
 * stores it in the node's Tag. Selecting a node highlights it and swaps its page into its host
 * panel, replacing the page shown there. A context menu on the output list clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using MMCLibDotNET_Test_2010;

namespace GMAS_Lib_test
{
    public class SampleForm : Form
    {
        private System.Windows.Forms.TreeView tvExample;
        private System.Windows.Forms.Panel ConnectivityPanel;
        private System.Windows.Forms.ListBox listBoxOut;
        private System.Windows.Forms.Panel MonitorPanel;
        /// <summary>
        /// The last highlighted node, reset to white when another node with a page is selected.
        /// </summary>
        private System.Windows.Forms.TreeNode lastNode;
        /// <summary>
        /// The same instance goes to every page's Init, so a handle set on one page is the one
        /// every other page reads.
        /// </summary>
        private ConnectivityData cData;
        private System.Windows.Forms.Panel MovingPanel;
        private System.Windows.Forms.Panel ManagementPanel;
        private System.Windows.Forms.ContextMenuStrip contextMenuOut;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        public SampleForm()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because listBoxOut is null until then.
            cData = new ConnectivityData(listBoxOut);
            // Walks only two levels: each top-level node's direct children first, then the node
            // itself. A node nested deeper would get no page.
            foreach (TreeNode n in tvExample.Nodes)
            {
                if (n.Nodes != null)
                {
                    foreach (TreeNode nd in n.Nodes)
                    {
                        ControlSwitch(nd);
                    }
                }
                ControlSwitch(n);
            }
        }
        /// <summary>
        /// Matches on the node's Name, not its displayed Text. A Name with no case leaves Tag as
        /// set in the designer, which is null for SingleAxisNode, GroupAxisNode and NodeAxisDS401,
        /// so selecting those does nothing. The string Tag that the designer puts on GetVersionNode
        /// is replaced here by the control.
        /// </summary>
        void ControlSwitch(TreeNode nd)
        {
            switch (nd.Name)
            {
                case "GetVersionNode":
                    {
                        ConnectivityControl cc = new ConnectivityControl();
                        cc.Init(cData, ConnectivityPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "MonitorNode":
                    {
                        MonitorControl cc = new MonitorControl();
                        cc.Init(cData, MonitorPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "MovingNode":
                    {
                        MovingControl cc = new MovingControl();
                        cc.Init(cData, MovingPanel);
                        nd.Tag = cc;
                        break;
                    }
                // Unlike the other pages this one takes only its panel. It shares
                // ConnectivityPanel with the Connection page, so selecting either replaces the
                // other.
                case "MMCConnectivityNode":
                    {
                        MainMMCControl cc = new MainMMCControl();
                        cc.Init(ConnectivityPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "CAMPanel":
                    {
                        LoadPanel cc = new LoadPanel();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "GMAS Firmware":
                    {
                        MMCLibDotNET_Test_2010.DownloadControl cc = new MMCLibDotNET_Test_2010.DownloadControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "GMAS Programs":
                    {
                        MMCLibDotNET_Test_2010.UserCommandControl cc = new MMCLibDotNET_Test_2010.UserCommandControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "Drive Firmware & PAL":
                    {
                        MMCLibDotNET_Test_2010.DriveFWPAL cc = new MMCLibDotNET_Test_2010.DriveFWPAL();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "Resource & Config":
                    {
                        MMCLibDotNET_Test_2010.ResDownload cc = new MMCLibDotNET_Test_2010.ResDownload();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "MMCManagmentNode":
                    {
                        MMCManagmentControl cc = new MMCManagmentControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "SingleAxisManagmentNode":
                    {
                        SingleAxisManagmentControl cc = new SingleAxisManagmentControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "ElmoAxisSyncManagmentNode":
                    {
                        SingleAxisSyncElmoManagmentControl cc = new SingleAxisSyncElmoManagmentControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "ElmoAxisManagmentNode":
                    {
                        SingleAxisElmoManagmentControl cc = new SingleAxisElmoManagmentControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "Send Command via SDO":
                    {
                        MMCLibDotNET_Test_2010.SingleAxisSDOControl cc = new MMCLibDotNET_Test_2010.SingleAxisSDOControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "SingleAxisIOControlNode":
                    {
                        SingleAxisIOControl cc = new SingleAxisIOControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "SingleAxisPI_VarControlNode":
                    {
                        SingleAxisPI_VarControl cc = new SingleAxisPI_VarControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "MovingVelocityNode":
                    {
                        MovingControlVelocity cc = new MovingControlVelocity();
                        cc.Init(cData, MovingPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "MovingHomeNode":
                    {
                        HomingControl cc = new HomingControl();
                        cc.Init(cData, MovingPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "MovingHomeNode402":
                    {
                        Homing402Control cc = new Homing402Control();
                        cc.Init(cData, MovingPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "GroupMonitorNode":
                    {
                        GroupMonitorControl cc = new GroupMonitorControl();
                        cc.Init(cData, MonitorPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "GroupMovingNode":
                    {
                        GroupMovingControl cc = new GroupMovingControl();
                        cc.Init(cData, MovingPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "GroupMotionParamManagmentNode":
                    {
                        GroupAxisManagmentControl cc = new GroupAxisManagmentControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "SplineOperationsNode":
                    {
                        GroupSplineControl cc = new GroupSplineControl();
                        cc.Init(cData, MovingPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "NodeDS401":
                    {
                        DS401Control dc = new DS401Control();
                        dc.Init(cData, MovingPanel);
                        nd.Tag = dc;
                        break;
                    }
                case "ErrorCorrection":
                    {
                        ErrorCorrectionControl cc = new ErrorCorrectionControl();
                        cc.Init(cData, MovingPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "MMC Error Policy":
                    {
                        MMCLibDotNET_Test_2010.MMCErrorPolicyControl cc = new MMCLibDotNET_Test_2010.MMCErrorPolicyControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
                case "PVT Control":
                    {
                        MMCLibDotNET_Test_2010.PvtControl cc = new MMCLibDotNET_Test_2010.PvtControl();
                        cc.Init(cData, ManagementPanel);
                        nd.Tag = cc;
                        break;
                    }
            }

        }

        /// <summary>
        /// Any non-null Tag must implement IParentPanel and derive from Control, or the casts
        /// throw. If the page has no panel yet, nothing changes, not even the highlight.
        /// Re-selecting a page already shown only updates the highlight. Example: showing "Moving
        /// Absolute" and then "Move Velocity" removes MovingControl from MovingPanel and adds
        /// MovingControlVelocity.
        /// </summary>
        private void tvExample_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                IParentPanel p = (IParentPanel)e.Node.Tag;
                Panel curPanel = p.GetPanel();
                if (curPanel == null) return;
                if (lastNode != null) lastNode.BackColor = Color.White;
                e.Node.BackColor = Color.DeepSkyBlue;
                lastNode = e.Node;
                if (curPanel.Controls.Contains((Control)e.Node.Tag)) return;
                // Each host panel keeps at most one page, so removing index 0 clears whatever was
                // shown there.
                if (curPanel.Controls.Count > 0)
                {
                    // The removed page is hidden, not disposed; its node's Tag still holds it, so
                    // selecting that node again re-adds the same instance with its field values
                    // intact.
                    curPanel.Controls[0].Visible = false;
                    curPanel.Controls.RemoveAt(0);
                }
                ((Control)e.Node.Tag).Visible = true;
                curPanel.Controls.Add((Control)e.Node.Tag);

            }

        }
        /// <summary>
        /// Empties the output list only; nothing stored in ConnectivityData changes.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBoxOut.Items.Clear();
        }

        private void listBoxOut_MouseDown(object sender, MouseEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Name given to each node here is the key ControlSwitch matches, so renaming a node
        /// detaches its page. The panels sit at y 13, 100, 215 and 332, with the output list at y
        /// 449.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Connection");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("MMCManagment");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("GMAS Firmware");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Resource & Config");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Drive Firmware & PAL");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("GMAS Programs");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("CAMPanel");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("MMC Error Policy");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("General MMC", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode8,
            treeNode13});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Motion Event&Params Managment");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("ActualMonitor");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Moving Absolute");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Move Velocity");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Homing");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Homing402");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("ElmoAxisManagment");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("ElmoAxisSyncManagment");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("SingleAxisIO");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("SingleAxisPI_VarControlNode");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Send Command via SDO");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("PVT Control");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("SingleAxis", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21});
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("ActualMonitor");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("GroupMoving");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("GroupMotionParamManagment");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("SplineOperations");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("ErrorCorrection");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("GroupAxis", new System.Windows.Forms.TreeNode[] {
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27});
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("DS401");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("AxisDS401", new System.Windows.Forms.TreeNode[] {
            treeNode29});
            this.tvExample = new System.Windows.Forms.TreeView();
            this.ConnectivityPanel = new System.Windows.Forms.Panel();
            this.listBoxOut = new System.Windows.Forms.ListBox();
            this.MonitorPanel = new System.Windows.Forms.Panel();
            this.MovingPanel = new System.Windows.Forms.Panel();
            this.ManagementPanel = new System.Windows.Forms.Panel();
            this.components = new System.ComponentModel.Container();
            this.contextMenuOut = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvExample
            // 
            this.tvExample.Location = new System.Drawing.Point(13, 13);
            this.tvExample.Name = "tvExample";
            treeNode1.Name = "GetVersionNode";
            treeNode1.Tag = "GetVersionControl";
            treeNode1.Text = "Connection";
            treeNode2.Name = "MMCManagmentNode";
            treeNode2.Text = "MMCManagment";
            treeNode8.Name = "CAMPanel";
            treeNode8.Text = "CAM Panel";
            treeNode9.Name = "GMAS Firmware";
            treeNode9.Text = "GMAS Firmware";
            treeNode10.Name = "Resource & Config";
            treeNode10.Text = "Resource & Config";
            treeNode11.Name = "Drive Firmware & PAL";
            treeNode11.Text = "Drive Firmware & PAL";
            treeNode12.Name = "GMAS Programs";
            treeNode12.Text = "GMAS Programs";
            treeNode13.Name = "MMC Error Policy";
            treeNode13.Text = "MMC Error Policy";
            treeNode3.Name = "MMCConnectivityNode";
            treeNode3.Text = "General MMC";
            treeNode4.Name = "SingleAxisManagmentNode";
            treeNode4.Text = "Motion Event&Params Managment";
            treeNode5.Name = "MonitorNode";
            treeNode5.Text = "ActualMonitor";
            treeNode6.Name = "MovingNode";
            treeNode6.Text = "Moving Absolute";
            treeNode7.Name = "MovingVelocityNode";
            treeNode7.Text = "Move Velocity";
            treeNode14.Name = "MovingHomeNode";
            treeNode14.Text = "Homing";
            treeNode15.Name = "MovingHomeNode402";
            treeNode15.Text = "Homing402";
            treeNode16.Name = "ElmoAxisManagmentNode";
            treeNode16.Text = "ElmoAxisManagment";
            treeNode17.Name = "ElmoAxisSyncManagmentNode";
            treeNode17.Text = "ElmoAxisSyncManagment";
            treeNode18.Name = "SingleAxisIOControlNode";
            treeNode18.Text = "SingleAxisIO";
            treeNode19.Name = "SingleAxisPI_VarControlNode";
            treeNode19.Text = "SingleAxisPI_VarControlNode";
            treeNode20.Name = "Send Command via SDO";
            treeNode20.Text = "Send Command via SDO";
            treeNode21.Name = "PVT Control";
            treeNode21.Text = "PVT Control";
            treeNode22.Name = "SingleAxisNode";
            treeNode22.Text = "SingleAxis";
            treeNode23.Name = "GroupMonitorNode";
            treeNode23.Text = "ActualMonitor";
            treeNode24.Name = "GroupMovingNode";
            treeNode24.Text = "GroupMoving";
            treeNode25.Name = "GroupMotionParamManagmentNode";
            treeNode25.Text = "GroupMotionParamManagment";
            treeNode26.Name = "SplineOperationsNode";
            treeNode26.Text = "SplineOperations";
            treeNode27.Name = "ErrorCorrection";
            treeNode27.Text = "ErrorCorrection";
            treeNode28.Name = "GroupAxisNode";
            treeNode28.Text = "GroupAxis";
            treeNode29.Name = "NodeDS401";
            treeNode29.Text = "DS401";
            treeNode30.Name = "NodeAxisDS401";
            treeNode30.Text = "AxisDS401";
            this.tvExample.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode22,
            treeNode28,
            treeNode30});
            this.tvExample.Size = new System.Drawing.Size(212, 518);
            this.tvExample.TabIndex = 0;
            this.tvExample.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvExample_AfterSelect);
            // 
            // ConnectivityPanel
            // 
            this.ConnectivityPanel.Location = new System.Drawing.Point(238, 13);
            this.ConnectivityPanel.Name = "ConnectivityPanel";
            this.ConnectivityPanel.Size = new System.Drawing.Size(644, 85);
            this.ConnectivityPanel.TabIndex = 1;
            // 
            // listBoxOut
            // 
            this.listBoxOut.FormattingEnabled = true;
            this.listBoxOut.Location = new System.Drawing.Point(238, 449);
            this.listBoxOut.Name = "listBoxOut";
            this.listBoxOut.Size = new System.Drawing.Size(644, 82);
            this.listBoxOut.TabIndex = 2;
            this.listBoxOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxOut_MouseDown);
            this.listBoxOut.ContextMenuStrip = this.contextMenuOut;
            // 
            // contextMenuOut
            // 
            this.contextMenuOut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem});
            this.contextMenuOut.Name = "contextMenuOut";
            this.contextMenuOut.Size = new System.Drawing.Size(102, 26);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // MonitorPanel
            // 
            this.MonitorPanel.Location = new System.Drawing.Point(238, 100);
            this.MonitorPanel.Name = "MonitorPanel";
            this.MonitorPanel.Size = new System.Drawing.Size(644, 113);
            this.MonitorPanel.TabIndex = 2;
            // 
            // MovingPanel
            // 
            this.MovingPanel.Location = new System.Drawing.Point(238, 215);
            this.MovingPanel.Name = "MovingPanel";
            this.MovingPanel.Size = new System.Drawing.Size(644, 113);
            this.MovingPanel.TabIndex = 3;
            // 
            // ManagementPanel
            // 
            this.ManagementPanel.Location = new System.Drawing.Point(238, 332);
            this.ManagementPanel.Name = "ManagementPanel";
            this.ManagementPanel.Size = new System.Drawing.Size(644, 113);
            this.ManagementPanel.TabIndex = 4;
            // 
            // SampleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 545);
            this.Controls.Add(this.ManagementPanel);
            this.Controls.Add(this.MovingPanel);
            this.Controls.Add(this.MonitorPanel);
            this.Controls.Add(this.listBoxOut);
            this.Controls.Add(this.ConnectivityPanel);
            this.Controls.Add(this.tvExample);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SampleForm";
            this.ShowIcon = false;
            this.Text = "Test Application Dashboard";
            this.contextMenuOut.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Gives read-only access to the ConnectivityData shared by all pages.
        /// </summary>
        public ConnectivityData ConnectData
        {
            get
            {
                return cData;
            }
        }
    }
}
