/*
 * Docked tree of nodes, where each tree node's Name holds its node id. NodeDataService must be set
 * before any selection or menu action, because every action goes through it. SetContextMenuStrip
 * must be called to attach the menu. Selecting a node, through a click, Open or Search, hands its
 * id to NodeDataService.SelectedNode. Edits and deletions change the service's data and then patch
 * the tree in place rather than rebuilding it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Contract.Helper;
using Contract.Model;
using Template.METRO;
using WeifenLuo.WinFormsUI.Docking;

namespace Template.Forms
{
    /// <summary>
    /// The docked tree of nodes. Selecting a node opens its documents through NodeDataService; the
    /// context menu opens, creates, edits, deletes, refreshes and searches nodes.
    /// </summary>
    public class DefaultParentChildForm : DockContent
    {
        private TreeView treeView;
        private ToolStrip searchStrip;
        private ToolStripTextBox searchTextBox;
        private ToolStripButton searchButton;
        private ContextMenuStrip nodeMenuStrip;

        public DefaultParentChildForm()
        {
            InitializeComponent();
        }

        public TreeView TreeView { get { return treeView; } }

        public IList<Node> Nodes { get; set; }

        public INodeData NodeDataService { get; set; }

        public void SetContextMenuStrip()
        {
            // Clearing first means repeated calls do not duplicate the items.
            nodeMenuStrip.Items.Clear();
            nodeMenuStrip.Items.Add("Open", null, (s, e) => OpenSelected());
            nodeMenuStrip.Items.Add("New Node", null, (s, e) => EditNode(null));
            nodeMenuStrip.Items.Add("Edit Node", null, (s, e) => { if (SelectedId() != null) EditNode(SelectedId()); });
            nodeMenuStrip.Items.Add("Delete Node", null, (s, e) => DeleteSelected());
            nodeMenuStrip.Items.Add(new ToolStripSeparator());
            nodeMenuStrip.Items.Add("Refresh", null, (s, e) => NodeDataService.RefreshTree());
            nodeMenuStrip.Items.Add("Search", null, (s, e) => searchTextBox.Focus());
            treeView.ContextMenuStrip = nodeMenuStrip;
        }

        /// <summary>
        /// Selects the node in the tree and shows it, with the given document selected.
        /// </summary>
        public void SelectNode(string nodeId, string documentId)
        {
            // Finds by Name, which is the node id, through all levels. A null id is searched as an
            // empty key.
            var found = treeView.Nodes.Find(nodeId ?? string.Empty, true);
            // The handler is detached while selecting, so that the single call below passes the
            // document id instead of a second call without one.
            treeView.AfterSelect -= treeView_AfterSelect;
            if (found.Length > 0) treeView.SelectedNode = found[0];
            treeView.AfterSelect += treeView_AfterSelect;
            NodeDataService.SelectedNode(nodeId, documentId ?? string.Empty);
        }

        private string SelectedId()
        {
            return treeView.SelectedNode == null ? null : treeView.SelectedNode.Name;
        }

        private void OpenSelected()
        {
            if (SelectedId() != null) NodeDataService.SelectedNode(SelectedId());
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null) NodeDataService.SelectedNode(e.Node.Name);
        }

        /// <summary>
        /// New node (under the selected one, if any) when nodeId is null, else edits that node.
        /// </summary>
        private void EditNode(string nodeId)
        {
            // A new node goes under the selected node, or at top level with an empty parent when
            // nothing is selected.
            var node = nodeId == null ? new Node { ParentNode = SelectedId() ?? string.Empty } : NodeDataService.GetNodeOnly(nodeId);
            using (var dialog = new NodeForm(node))
            {
                // Cancel leaves both the tree and the folders untouched.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
            }
            // For an edit this finds the edited item; for a new node it finds the parent. When no
            // parent is found, as with the empty top-level key, the node is added at the root.
            var item = treeView.Nodes.Find(nodeId ?? node.ParentNode, true).FirstOrDefault();
            if (nodeId != null) item.Text = node.Name;
            else (item == null ? treeView.Nodes : item.Nodes).Add(node.ToTreeNode());
            // Creates the folder for this one node only.
            Extensions.CreateFolders(new List<Node> { node }, Properties.Settings.Default);
        }

        private void DeleteSelected()
        {
            var item = treeView.SelectedNode;
            if (item == null || MessageBox.Show(this, string.Format("Delete {0}?", item.Text), "FenriRen",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The node's document browser is closed before the node is deleted and its item
            // removed.
            NodeDataService.CloseDocumentBrowser(item.Name);
            NodeDataService.DeleteNode(item.Name);
            item.Remove();
        }

        private void Search()
        {
            var found = NodeDataService.SearchNode(searchTextBox.Text);
            // Takes the first result, in the service's order, that also exists in the tree. With
            // no such result, the selection stays as it was.
            var first = found == null ? null : found.Select(n => treeView.Nodes.Find(n.Id, true).FirstOrDefault()).FirstOrDefault(t => t != null);
            if (first != null) treeView.SelectedNode = first;
        }

        private void InitializeComponent()
        {
            this.treeView = new TreeView();
            this.searchStrip = new ToolStrip();
            this.searchTextBox = new ToolStripTextBox();
            this.searchButton = new ToolStripButton();
            this.nodeMenuStrip = new ContextMenuStrip();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            // A right-click selects the node under the pointer, or none on empty space, so that
            // New Node there makes a top-level node.
            this.treeView.MouseDown += (s, e) => { if (e.Button == MouseButtons.Right) treeView.SelectedNode = treeView.GetNodeAt(e.Location); };
            // 
            // searchStrip
            // 
            this.searchStrip.Items.AddRange(new ToolStripItem[] { this.searchTextBox, this.searchButton });
            this.searchStrip.Name = "searchStrip";
            this.searchTextBox.Name = "searchTextBox";
            // A fixed width, which Mono keeps: its width otherwise follows the (empty) text.
            this.searchTextBox.TextBox.MinimumSize = this.searchTextBox.TextBox.MaximumSize = new System.Drawing.Size(150, 0);
            this.searchTextBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Search(); };
            this.searchButton.Name = "searchButton";
            this.searchButton.Text = "Search";
            this.searchButton.Click += (s, e) => Search();
            // 
            // DefaultParentChildForm
            // 
            this.ClientSize = new System.Drawing.Size(250, 400);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.searchStrip);
            this.DataBindings.Add(new Binding("Font", Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = Properties.Settings.Default.DefaultFont;
            this.Name = "DefaultParentChildForm";
            this.Text = "Nodes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
