/*
 * Runs the main window over a real database as one shared fixture. MainWindow registers the
 * service, loads the database script and inserts four nodes with documents on disk and in the
 * database; it then clears document filters and shows and pumps the window. xUnit hands that one
 * instance to every test in the Main window collection, which run one after another, and disposes
 * it at the end. Tests act through INodeData, menus, tiles and child forms, read private controls
 * by reflection, and call Pump so queued window messages are handled before asserting.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Behavior;
using Behavior.ViewModel;
using Contract.Enum;
using Contract.Helper;
using Contract.Model;
using Contract.MVPInterface.ViewModel;
using Contract.Service;
using Template.Forms;
using Template.Forms.Controls;
using Template.METRO;
using Template.Properties;
using Xunit;

namespace FenriRen.Tests
{
    /// <summary>
    /// The main window as Program starts it once the licence check has passed, over nodes made for
    /// these tests. Like the program's, it stays open: the screens' notifications reach it. It is
    /// disposed at the end, so that no finalizer disposes its tree's search box after its font
    /// (under Mono that ends the test run).
    /// </summary>
    public class MainWindow : IDisposable
    {
        public class Main : MainForm
        {
            /// <summary>
            /// A system renderer is passed for the tool strips; the subclass exposes the protected
            /// tree control as Tree.
            /// </summary>
            public Main(IServiceContract service) : base(service, new ToolStripSystemRenderer()) { }

            public DefaultParentChildForm Tree { get { return _parentchild; } }
        }

        public readonly Main Window;
        /// <summary>
        /// Ids of the nodes made for the tests, each named after the test that uses it.
        /// </summary>
        public readonly string Tree, Parent, Remove, Find;

        public MainWindow()
        {
            // Registration must come before Resolve, and LoadDatabase before any insert.
            ObjectFactory.Instance.Register<IServiceContract, ServiceBehavior>();
            var service = ObjectFactory.Instance.Resolve<IServiceContract>();
            service.LoadDatabase(Path.Combine(Extensions.GetCurrentDirectory(), "Database", "FenriRen.sql"), RepositoryType.Access);
            // The cast is used to call the insert methods on ServiceBehavior.
            var data = (ServiceBehavior)service;
            Tree = NewNode(data, "Tree", "a.txt", "b.txt");
            // Tags A and B plus the node id go on the two documents, whose ids are the node id
            // plus the title: for node 123456789, A123456789 tags 123456789a.txt. The search test
            // relies on these.
            data.InsertDocumentTag("A" + Tree, Tree + "a.txt");
            data.InsertDocumentTag("B" + Tree, Tree + "b.txt");
            Parent = NewNode(data, "Parent");
            Remove = NewNode(data, "Remove", "keep.txt", "drop.txt");
            Find = NewNode(data, "Find", "found.txt");
            // No document filter from an earlier run may hide these documents.
            Template.Properties.Settings.Default.FILTERS = "";
            // Each collected filter is removed, so every document of the new nodes can be listed.
            foreach (var filter in Contract.Collection.DocumentFilter.Instance.Collect()) Contract.Collection.DocumentFilter.Instance.Remove(filter);
            Window = new Main(service);
            Window.Show();
            Pump();
        }

        /// <summary>
        /// A node of its own with one text document per title.
        /// </summary>
        private static string NewNode(ServiceBehavior data, string name, params string[] titles)
        {
            // Nine digits, from 100000000 to 899999999; the id also names the node's document
            // folder.
            string id = new Random().Next(100000000, 900000000).ToString();
            data.InsertNode(new Node { Id = id, Name = name + " " + id, NodeType = "1" });
            Directory.CreateDirectory(id.GetDocumentPath());
            foreach (var title in titles)
            {
                // The file is named by the bare title under the node's folder, matching FilePath
                // below; its text is the title too.
                File.WriteAllText(id.GetDocumentPath() + "\\" + title, title);
                // Document ids are the node id plus the title, which the tests use to find list
                // items by name.
                data.InsertDocumentNode(id, new Document { DocumentID = id + title, Title = title, FilePath = title, Category = "Mail" });
            }
            return id;
        }

        public void Dispose()
        {
            Window.Dispose();
        }

        public static void Pump()
        {
            // Fifteen rounds of DoEvents and a 20 ms sleep, about 300 ms, let queued messages and
            // timers run before a test reads the UI.
            for (int i = 0; i < 15; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        public ListView BrowserList(string nodeId)
        {
            // Browsers are held in FormCollections under the node id; the list is the browser's
            // private listView field.
            return MainWindowTests.Field<ListView>(Window.FormCollections[nodeId], "listView");
        }
    }

    /// <summary>
    /// Binds the fixture to the collection name, so xUnit builds MainWindow once and the
    /// collection's tests do not run in parallel with each other.
    /// </summary>
    [CollectionDefinition("Main window")]
    public class MainWindowCollection : ICollectionFixture<MainWindow>
    {
    }

    [Collection("Main window")]
    public class MainWindowTests
    {
        private readonly MainWindow _main;

        public MainWindowTests(MainWindow main)
        {
            _main = main;
        }

        internal static T Field<T>(object owner, string name)
        {
            // GetField on the runtime type with NonPublic finds that type's own private fields,
            // but not private fields of its base classes; a name that is not found ends in a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private TreeNode TreeNodeOf(string id)
        {
            // Searches every level by key, the node id, and Single fails unless exactly one tree
            // node has it.
            return _main.Window.Tree.TreeView.Nodes.Find(id, true).Single();
        }

        [Fact]
        public void TheTreeShowsTheNodesAndSelectingOneOpensItsDocuments()
        {
            // Selecting the tree node opens that node's browser; Pump lets it load before the
            // items are read.
            _main.Window.Tree.TreeView.SelectedNode = TreeNodeOf(_main.Tree);
            MainWindow.Pump();
            // Item names are document ids, the node id plus the title, sorted so the check does
            // not depend on list order.
            Assert.Equal(new[] { _main.Tree + "a.txt", _main.Tree + "b.txt" }, _main.BrowserList(_main.Tree).Items.Cast<ListViewItem>().Select(i => i.Name).OrderBy(n => n));
        }

        [Fact]
        public void ANodeSavedThroughTheNodeDialogAppearsInTheTree()
        {
            string name = "New " + Guid.NewGuid().ToString("N");
            // The New Node item opens a NodeForm; the timer, started first, fills the dialog's
            // first text box and saves once the dialog is open, then stops.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<NodeForm>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                Field<TextBox[]>(dialog, "textBoxes")[0].Text = name;
                Field<Button>(dialog, "btnSave").PerformClick();
            };
            timer.Start();
            _main.Window.Tree.TreeView.SelectedNode = TreeNodeOf(_main.Parent);
            // Parent is selected first, and the new node is expected under it.
            _main.Window.Tree.TreeView.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "New Node").PerformClick();
            // Parent was made without children, so its only child is the node just saved.
            var added = TreeNodeOf(_main.Parent).Nodes.Cast<TreeNode>().Single();
            Assert.Equal(name, added.Text);
            Assert.Equal(_main.Parent, ((INodeData)_main.Window).GetNodeOnly(added.Name).ParentNode);
        }

        [Fact]
        public void RemovingADocumentRemovesItFromTheBrowserAndTheDisk()
        {
            string id = _main.Remove;
            ((INodeData)_main.Window).SelectedNode(id);
            var browser = (DefaultDocumentBrowserForm)_main.Window.FormCollections[id];
            // Removes drop.txt through a view model over the open browser; Success is then called
            // on the browser directly and pumped, after which only keep.txt may be listed and its
            // file must be gone from the node folder.
            new DocBrowserViewModel(browser).Remove(id, id + "drop.txt");
            browser.Success();
            MainWindow.Pump();
            Assert.Equal(new[] { id + "keep.txt" }, _main.BrowserList(id).Items.Cast<ListViewItem>().Select(i => i.Name));
            Assert.False(File.Exists(id.GetDocumentPath() + "\\drop.txt"));
        }

        [Fact]
        public void ASearchByNameFindsTheDocumentAndSelectsItInTheBrowser()
        {
            string id = _main.Find;
            using (var search = new MSearchForm())
            {
                search.Show();
                MainWindow.Pump();
                // Choosing the category and then the value fills the result list; the value is the
                // node name NewNode built, Find plus the id.
                Field<ComboBox>(search, "cBoxCategory").SelectedItem = "Name";
                Field<ComboBox>(search, "cBoxSearchValue").SelectedItem = "Find " + id;
                var results = Field<ListView>(search, "listView");
                results.Items[0].Selected = true;
                Assert.Equal(id + "found.txt", results.Items[0].Name);
                // listView_DoubleClick is private, so it is invoked by reflection with the result
                // list as sender, as a double click on the selected result would call it.
                typeof(MSearchForm).GetMethod("listView_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(search, new object[] { results, EventArgs.Empty });
                MainWindow.Pump();
                // The double click must select the node in the main tree and the document in that
                // node's browser.
                Assert.Equal(id, _main.Window.Tree.TreeView.SelectedNode.Name);
                Assert.Equal(id + "found.txt", _main.BrowserList(id).SelectedItems[0].Name);

                // Every tag of the results starts checked; unchecking one leaves the other's document.
                Field<ComboBox>(search, "cBoxSearchValue").SelectedItem = "Tree " + _main.Tree;
                var tags = Field<CheckedListBox>(search, "checkedListBoxTags");
                Assert.Equal(new[] { "A" + _main.Tree, "B" + _main.Tree }, tags.CheckedItems.Cast<string>().OrderBy(t => t));
                tags.SetItemChecked(tags.Items.IndexOf("B" + _main.Tree), false);
                // Unchecking tag B leaves only a.txt, the document tagged A.
                Assert.Equal(new[] { _main.Tree + "a.txt" }, results.Items.Cast<ListViewItem>().Select(i => i.Name));
                // A tag search with an empty value clears the results.
                Field<ISearchViewModel>(search, "_viewModel").SearchDocument("Tag", "");
                Assert.Empty(results.Items);
            }
        }

        [Fact]
        public void AClosedBrowserIsNotReloadedWhenTheFiltersChange()
        {
            ((INodeData)_main.Window).SelectedNode(_main.Find);
            // The list is kept before the browser closes, so its count can still be read
            // afterwards.
            var list = _main.BrowserList(_main.Find);
            ((INodeData)_main.Window).CloseDocumentBrowser(_main.Find);
            int shown = list.Items.Count;
            // Adding and then removing a filter gives the window two chances to reload; an
            // unchanged count shows the closed browser was left alone.
            Contract.Collection.DocumentFilter.Instance.Add("Bills");
            int reloaded = list.Items.Count;
            Contract.Collection.DocumentFilter.Instance.Remove("Bills");
            Assert.Equal(shown, reloaded);
        }

        [Fact]
        public void DocumentsSelectedInABrowserGoToTheEmailFormThroughTheEmailTile()
        {
            string id = _main.Tree;
            ((INodeData)_main.Window).SelectedNode(id);
            // Every item is selected and pumped so the selection has reached the window before the
            // tile is clicked.
            foreach (ListViewItem item in _main.BrowserList(id).Items) item.Selected = true;
            MainWindow.Pump();
            ((Button)_main.Window.Controls.Find("EmailMetroTile", true)[0]).PerformClick();
            // Single expects the tile to have opened exactly one EmailForm, whose attachments
            // carry the full paths in the node folder; using disposes the form after the check.
            using (var email = Application.OpenForms.OfType<EmailForm>().Single())
                Assert.Equal(new[] { id.GetDocumentPath() + "\\a.txt", id.GetDocumentPath() + "\\b.txt" },
                    email.Controls.Find("attachmentPanel", true)[0].Controls.Cast<AttachementItem>().Select(a => a.FileName).OrderBy(f => f));
        }

        [Fact]
        public void AViewChosenInTheViewMenuChangesTheOpenList()
        {
            ((INodeData)_main.Window).SelectedNode(_main.Tree);
            var view = (ToolStripMenuItem)((MenuStrip)_main.Window.Controls.Find("menuStrip", true)[0]).Items["viewToolStripMenuItem"];
            var saved = Settings.Default.ViewState;
            try
            {
                // Clicks whichever view is not the saved one, Tiles when it is List and List
                // otherwise, so the list must change whatever state earlier runs left.
                view.DropDownItems[saved == View.List ? "tilesToolStripMenuItem" : "listToolStripMenuItem"].PerformClick();
                Assert.Equal(saved == View.List ? View.Tile : View.List, _main.BrowserList(_main.Tree).View);
            }
            finally
            {
                // Puts the saved view setting back for later tests and runs.
                Settings.Default.ViewState = saved;
            }
        }
    }
}
