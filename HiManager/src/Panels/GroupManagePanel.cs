/*
 * Lets the user move devices between two top-level groups of MainForm.treeView and rename them.
 * Each combo box picks a top-level node, and its SelectedIndexChanged handler rebuilds the list
 * below it from that node's children, so list index i always names child i. Devices move through
 * the arrow buttons or by drag and drop; every path clones the child into the target group,
 * removes the original and rebuilds both lists. The move1to2 and move2to1 fields, set when a drag
 * starts, pick which drop handler acts. Setup must run before any of these handlers, since they
 * all read the mainform field.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.IO.Ports;
using System.Collections.Generic;

namespace Hi_Manager.Panels
{
    /// <summary>
    /// Shows two top-level groups of the main form's tree side by side. Every move or rename edits
    /// that tree directly and then saves the settings.
    /// </summary>
    public class GroupManagePanel : UserControl, PanelInterface
    {
        /// <summary>
        /// Creates and wires the controls; mainform stays null until Setup is called.
        /// </summary>
        public GroupManagePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set only by Setup; the combo, move, drop and rename handlers all dereference it.
        /// </summary>
        private MainForm mainform;

        public void Setup(MainForm mainform, object obj1, object obj2)
        {
            // This must be assigned before the SelectedIndex calls below. Those calls raise
            // SelectedIndexChanged, and its handlers read mainform.treeView.
            this.mainform = mainform;

            // Combo entries follow the order of the tree's top-level nodes, so a combo index is
            // used directly as an index into treeView.Nodes.
            comboBoxGroup1.Items.Clear();
            comboBoxGroup2.Items.Clear();
            foreach (TreeNode node in mainform.treeView.Nodes)
            {
                comboBoxGroup1.Items.Add(node.Text);
                comboBoxGroup2.Items.Add(node.Text);
            }
            // With no groups both lists stay empty. With a single group, both sides show that
            // same group and moves are refused.
            if (mainform.treeView.Nodes.Count == 0) return;
            // Assigning SelectedIndex raises SelectedIndexChanged, which fills listViewGroup1 with
            // the children of node 0.
            comboBoxGroup1.SelectedIndex = 0;
            if (mainform.treeView.Nodes.Count > 1)
                comboBoxGroup2.SelectedIndex = 1;
            else
                comboBoxGroup2.SelectedIndex = 0;
        }

        /// <summary>
        /// Cleanup, UpdatePanel, ForceUpdatePanel and PerformAction have empty bodies, so the lists
        /// change only through the combo handlers and the move and rename paths.
        /// </summary>
        public void Cleanup()
        {
        }

        public void UpdatePanel()
        {
        }

        public void ForceUpdatePanel()
        {
        }

        public void PerformAction(string command, object[] args)
        {
        }
               
        /// <summary>
        /// Clears and refills listViewGroup1 from the selected top-level node's children in tree
        /// order. The move and rename code use a list index directly as a child index, and depend
        /// on this one-to-one order.
        /// </summary>
        private void comboBoxGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewGroup1.Items.Clear();
            // Entries past the tree's node count are skipped, leaving the list empty.
            if(comboBoxGroup1.SelectedIndex<mainform.treeView.Nodes.Count)
            {
                foreach (TreeNode node in mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].Nodes)
                {
                    // Element 0 of the device's ArrayList Tag is its display name. The rename
                    // handler writes to the same slot.
                    ListViewItem lvi = new ListViewItem((string)((System.Collections.ArrayList)(((ManageabilityStack.AmtSystem)node.Tag).Tag))[0], 0);
                    // HostName fills the second column, whose header reads Device IP.
                    lvi.SubItems.Add(((ManageabilityStack.AmtSystem)node.Tag).HostName);
                    listViewGroup1.Items.AddRange(new ListViewItem[] { lvi });
                }
            }
        }

        /// <summary>
        /// Same rebuild as the left side, for comboBoxGroup2 and listViewGroup2.
        /// </summary>
        private void comboBoxGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewGroup2.Items.Clear();
            if (comboBoxGroup2.SelectedIndex < mainform.treeView.Nodes.Count)
            {
                foreach (TreeNode node in mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].Nodes)
                {
                    ListViewItem lvi = new ListViewItem((string)((System.Collections.ArrayList)(((ManageabilityStack.AmtSystem)node.Tag).Tag))[0], 0);
                    lvi.SubItems.Add(((ManageabilityStack.AmtSystem)node.Tag).HostName);
                    listViewGroup2.Items.AddRange(new ListViewItem[] { lvi });
                }
            }
        }

        /// <summary>
        /// These flags record which list started the drag. A drop is then handled only by the other
        /// list, so dropping onto the source list does nothing.
        /// </summary>
        bool move1to2 = false;
        /// <summary>
        /// Both start false, so a drop onto either list before any drag has begun in this panel
        /// changes nothing.
        /// </summary>
        bool move2to1 = false;

        /// <summary>
        /// Moves the selected left-hand device into the right-hand group. For example, with
        /// children A, B, C on the left and B selected, i is 1: a clone of B is appended to the
        /// right group, left child 1 (B) is removed, and the left group becomes A, C.
        /// </summary>
        private void btnMove1to2_Click(object sender, EventArgs e)
        {
            // Source and target groups must differ. Otherwise the node would be re-added to its
            // own group and the original then removed.
            if (comboBoxGroup1.SelectedIndex != -1 && listViewGroup1.SelectedItems.Count !=0 && comboBoxGroup1.SelectedIndex != comboBoxGroup2.SelectedIndex)
            {
                foreach (int i in listViewGroup1.SelectedIndices)
                {
                    // A TreeNode can belong to only one collection at a time. A clone is therefore
                    // added to the target before the original is removed.
                    TreeNode node = (TreeNode)(mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].Nodes[i]).Clone();
                    // Add appends, so a moved device lands last in the target group.
                    mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].Nodes.Add(node);
                    // Expands the target group so the newly added device shows in the main tree.
                    mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].ExpandAll();
                    // The clone went into a different group, so index i still names the original
                    // here.
                    mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].Nodes[i].Remove();
                    // Both lists are rebuilt after each node, so their indexes keep matching the
                    // tree's child order.
                    comboBoxGroup1_SelectedIndexChanged(null, null);
                    comboBoxGroup2_SelectedIndexChanged(null, null);
                }      
            }
            // This runs even when the guard above refused the move.
            mainform.SaveSettings();
        }

        /// <summary>
        /// Mirror of the left-to-right button, with the same checks, moving the right-hand
        /// selection into the left group.
        /// </summary>
        private void btnMove2to1_Click(object sender, EventArgs e)
        {
            if (comboBoxGroup2.SelectedIndex != -1 && listViewGroup2.SelectedItems.Count != 0 && comboBoxGroup1.SelectedIndex != comboBoxGroup2.SelectedIndex)
            {
                foreach (int i in listViewGroup2.SelectedIndices)
                {
                    TreeNode node = (TreeNode)(mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].Nodes[i]).Clone();
                    mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].Nodes.Add(node);
                    mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].ExpandAll();
                    mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].Nodes[i].Remove();
                    
                    comboBoxGroup1_SelectedIndexChanged(null, null);
                    comboBoxGroup2_SelectedIndexChanged(null, null);
                }
            }
            mainform.SaveSettings();
        }

        /// <summary>
        /// A right-click opens the rename menu only when this list has a selection.
        /// </summary>
        private void listViewGroup1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                if (listViewGroup1.SelectedIndices.Count != 0)
                {
                    // Tag is overwritten on each opening, so it names the list last right-clicked;
                    // the rename handler reads it.
                    contextMenuStrip.Tag = listViewGroup1;
                    contextMenuStrip.Show(Cursor.Position);
                }
        }

        /// <summary>
        /// Any dragged data is accepted as a move. Whether anything happens is decided by the flags
        /// in the drop handler.
        /// </summary>
        private void listViewGroup1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void listViewGroup1_DragDrop(object sender, DragEventArgs e)
        {
            // move2to1 is true only after a drag began in listViewGroup2. A drag that started in
            // this list falls through here with no move and no save.
            if (move2to1)
            {
                // These are the source list's selected indexes from when the drag started. They
                // are read as the index into the source group.
                ListView.SelectedIndexCollection indexes = (ListView.SelectedIndexCollection)e.Data.GetData(typeof(ListView.SelectedIndexCollection));
                // indexes is null when the drag carried some other data type, for example from
                // outside the panel. Then nothing moves, but settings are still saved below.
                if (indexes != null && comboBoxGroup2.SelectedIndex != -1 && comboBoxGroup1.SelectedIndex != comboBoxGroup2.SelectedIndex)
                {
                    foreach (int i in indexes)
                    {
                        // Same clone, append, remove sequence as the buttons, with i read from the
                        // drag data.
                        TreeNode node = (TreeNode)(mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].Nodes[i]).Clone();
                        mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].Nodes.Add(node);
                        mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].ExpandAll();
                        mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].Nodes[i].Remove();

                        comboBoxGroup1_SelectedIndexChanged(null, null);
                        comboBoxGroup2_SelectedIndexChanged(null, null);
                    }
                }
                mainform.SaveSettings();
            }
        }

        /// <summary>
        /// The live SelectedIndices collection is passed as the drag data, and the drop handler
        /// casts it back to that type.
        /// </summary>
        private void listViewGroup1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The flags are set before DoDragDrop. That call does not return until the drag ends,
            // so the drop handler sees them already set.
            move1to2 = true;
            move2to1 = false;
            listViewGroup1.DoDragDrop(listViewGroup1.SelectedIndices, DragDropEffects.Move);
        }

        private void listViewGroup2_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                if (listViewGroup2.SelectedIndices.Count != 0)
                {
                    contextMenuStrip.Tag = listViewGroup2;
                    contextMenuStrip.Show(Cursor.Position);
                }
        }

        private void listViewGroup2_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void listViewGroup2_DragDrop(object sender, DragEventArgs e)
        {
            // Mirror of the left list's drop handler: it acts only for drags that began in
            // listViewGroup1.
            if (move1to2)
            {
                ListView.SelectedIndexCollection indexes = (ListView.SelectedIndexCollection)e.Data.GetData(typeof(ListView.SelectedIndexCollection));

                if (indexes != null && comboBoxGroup1.SelectedIndex != -1 && comboBoxGroup1.SelectedIndex != comboBoxGroup2.SelectedIndex)
                {
                    foreach (int i in indexes)
                    {
                        TreeNode node = (TreeNode)(mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].Nodes[i]).Clone();
                        mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].Nodes.Add(node);
                        mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].ExpandAll();
                        mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].Nodes[i].Remove();
                        
                        comboBoxGroup1_SelectedIndexChanged(null, null);
                        comboBoxGroup2_SelectedIndexChanged(null, null);
                    }
                }
                mainform.SaveSettings();
            }
        }

        private void listViewGroup2_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Marks listViewGroup2 as the source, so only listViewGroup1's drop handler will move
            // anything.
            move1to2 = false;
            move2to1 = true;
            listViewGroup2.DoDragDrop(listViewGroup2.SelectedIndices, DragDropEffects.Move);
        }

        /// <summary>
        /// The dialog's group_name is used as the new device name, for the list the menu was opened
        /// on (list 1 when both have a selection and the menu was opened elsewhere).
        /// </summary>
        private void renameDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AddGroupForm serves here as a name prompt; its group_name is read only when the
            // dialog returns OK.
            if (listViewGroup1.SelectedIndices.Count != 0 || listViewGroup2.SelectedIndices.Count != 0)
            {
                AddGroupForm grform = new AddGroupForm();
                // Cancelling leaves the tree, both lists and the saved settings unchanged.
                if (grform.ShowDialog(this) == DialogResult.OK)
                {
                    // MultiSelect is off, so index 0 is the only selected item.
                    if (listViewGroup1.SelectedIndices.Count != 0 && contextMenuStrip.Tag != listViewGroup2)
                    {
                        ((System.Collections.ArrayList)(((ManageabilityStack.AmtSystem)mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].Nodes[listViewGroup1.SelectedIndices[0]].Tag).Tag))[0] = grform.group_name;
                        // The Tag slot and the tree node text are both updated so the tree and the
                        // lists show the same name.
                        mainform.treeView.Nodes[comboBoxGroup1.SelectedIndex].Nodes[listViewGroup1.SelectedIndices[0]].Text = grform.group_name;

                    }
                    else
                    {
                        ((System.Collections.ArrayList)(((ManageabilityStack.AmtSystem)mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].Nodes[listViewGroup2.SelectedIndices[0]].Tag).Tag))[0] = grform.group_name;
                        // Reached when the menu came from listViewGroup2, or when list 1 has no
                        // selection. The new name goes to the selected child of the right-hand
                        // group.
                        mainform.treeView.Nodes[comboBoxGroup2.SelectedIndex].Nodes[listViewGroup2.SelectedIndices[0]].Text = grform.group_name;

                    }
                    // Both lists are refreshed because both combos may be showing the same group.
                    comboBoxGroup1_SelectedIndexChanged(null, null);
                    comboBoxGroup2_SelectedIndexChanged(null, null);
                    // Settings are saved only after an accepted rename.
                    mainform.SaveSettings();
                }
            }
        }

        /// <summary>
        /// components owns contextMenuStrip, which was created with that container, so disposing it
        /// also disposes the menu. The base call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, sets its layout and attaches all the handlers above. Both lists
        /// are set with MultiSelect off and AllowDrop on; the rename code's use of
        /// SelectedIndices[0] and the drop handlers depend on these settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelGroupManage = new System.Windows.Forms.Label();
            this.comboBoxGroup1 = new System.Windows.Forms.ComboBox();
            this.comboBoxGroup2 = new System.Windows.Forms.ComboBox();
            this.listViewGroup1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.listViewGroup2 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnMove2to1 = new System.Windows.Forms.Button();
            this.btnMove1to2 = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGroupManage
            // 
            this.labelGroupManage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGroupManage.BackColor = System.Drawing.Color.Transparent;
            this.labelGroupManage.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGroupManage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelGroupManage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGroupManage.Location = new System.Drawing.Point(10, 10);
            this.labelGroupManage.Name = "labelGroupManage";
            this.labelGroupManage.Size = new System.Drawing.Size(219, 25);
            this.labelGroupManage.TabIndex = 7;
            this.labelGroupManage.Text = "Group Management";
            // 
            // comboBoxGroup1
            // 
            this.comboBoxGroup1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroup1.FormattingEnabled = true;
            this.comboBoxGroup1.Location = new System.Drawing.Point(8, 50);
            this.comboBoxGroup1.Name = "comboBoxGroup1";
            this.comboBoxGroup1.Size = new System.Drawing.Size(215, 23);
            this.comboBoxGroup1.TabIndex = 8;
            this.comboBoxGroup1.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup1_SelectedIndexChanged);
            // 
            // comboBoxGroup2
            // 
            this.comboBoxGroup2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroup2.FormattingEnabled = true;
            this.comboBoxGroup2.Location = new System.Drawing.Point(261, 50);
            this.comboBoxGroup2.Name = "comboBoxGroup2";
            this.comboBoxGroup2.Size = new System.Drawing.Size(215, 23);
            this.comboBoxGroup2.TabIndex = 9;
            this.comboBoxGroup2.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup2_SelectedIndexChanged);
            // 
            // listViewGroup1
            // 
            this.listViewGroup1.AllowDrop = true;
            this.listViewGroup1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewGroup1.FullRowSelect = true;
            this.listViewGroup1.GridLines = true;
            this.listViewGroup1.Location = new System.Drawing.Point(8, 79);
            this.listViewGroup1.MultiSelect = false;
            this.listViewGroup1.Name = "listViewGroup1";
            this.listViewGroup1.Size = new System.Drawing.Size(215, 260);
            this.listViewGroup1.TabIndex = 10;
            this.listViewGroup1.UseCompatibleStateImageBehavior = false;
            this.listViewGroup1.View = System.Windows.Forms.View.Details;
            this.listViewGroup1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewGroup1_ItemDrag);
            this.listViewGroup1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewGroup1_DragDrop);
            this.listViewGroup1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewGroup1_DragEnter);
            this.listViewGroup1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewGroup1_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Device Name";
            this.columnHeader1.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device IP";
            this.columnHeader2.Width = 120;
            // 
            // listViewGroup2
            // 
            this.listViewGroup2.AllowDrop = true;
            this.listViewGroup2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.listViewGroup2.FullRowSelect = true;
            this.listViewGroup2.GridLines = true;
            this.listViewGroup2.Location = new System.Drawing.Point(261, 79);
            this.listViewGroup2.MultiSelect = false;
            this.listViewGroup2.Name = "listViewGroup2";
            this.listViewGroup2.Size = new System.Drawing.Size(215, 260);
            this.listViewGroup2.TabIndex = 11;
            this.listViewGroup2.UseCompatibleStateImageBehavior = false;
            this.listViewGroup2.View = System.Windows.Forms.View.Details;
            this.listViewGroup2.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewGroup2_ItemDrag);
            this.listViewGroup2.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewGroup2_DragDrop);
            this.listViewGroup2.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewGroup2_DragEnter);
            this.listViewGroup2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewGroup2_MouseUp);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Device Name";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Device IP";
            this.columnHeader4.Width = 120;
            // 
            // btnMove2to1
            // 
            this.btnMove2to1.Image = global::Hi_Manager.Properties.Resources.AMT_group_left;
            this.btnMove2to1.Location = new System.Drawing.Point(229, 224);
            this.btnMove2to1.Name = "btnMove2to1";
            this.btnMove2to1.Size = new System.Drawing.Size(26, 115);
            this.btnMove2to1.TabIndex = 13;
            this.btnMove2to1.UseVisualStyleBackColor = true;
            this.btnMove2to1.Click += new System.EventHandler(this.btnMove2to1_Click);
            // 
            // btnMove1to2
            // 
            this.btnMove1to2.Image = global::Hi_Manager.Properties.Resources.AMT_group_right;
            this.btnMove1to2.Location = new System.Drawing.Point(229, 103);
            this.btnMove1to2.Name = "btnMove1to2";
            this.btnMove1to2.Size = new System.Drawing.Size(26, 115);
            this.btnMove1to2.TabIndex = 12;
            this.btnMove1to2.UseVisualStyleBackColor = true;
            this.btnMove1to2.Click += new System.EventHandler(this.btnMove1to2_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameDeviceToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(156, 26);
            // 
            // renameDeviceToolStripMenuItem
            // 
            this.renameDeviceToolStripMenuItem.Image = global::Hi_Manager.Properties.Resources.AMT_btn_rename;
            this.renameDeviceToolStripMenuItem.Name = "renameDeviceToolStripMenuItem";
            this.renameDeviceToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.renameDeviceToolStripMenuItem.Text = "Rename Device";
            this.renameDeviceToolStripMenuItem.Click += new System.EventHandler(this.renameDeviceToolStripMenuItem_Click);
            // 
            // GroupManagePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnMove2to1);
            this.Controls.Add(this.btnMove1to2);
            this.Controls.Add(this.listViewGroup2);
            this.Controls.Add(this.listViewGroup1);
            this.Controls.Add(this.comboBoxGroup2);
            this.Controls.Add(this.comboBoxGroup1);
            this.Controls.Add(this.labelGroupManage);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(483, 347);
            this.Name = "GroupManagePanel";
            this.Size = new System.Drawing.Size(483, 347);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container passed to the ContextMenuStrip constructor, and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelGroupManage;
        private System.Windows.Forms.ComboBox comboBoxGroup1;
        private System.Windows.Forms.ComboBox comboBoxGroup2;
        private System.Windows.Forms.ListView listViewGroup1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView listViewGroup2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnMove1to2;
        private System.Windows.Forms.Button btnMove2to1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem renameDeviceToolStripMenuItem;
    }
}
