/*
 * A docked pane that lists the documents of one Node in a ListView and lets the user open, print,
 * remove, send, convert, scan or import them. LoadNodeDocuments stores the node in _node and
 * rebuilds the icons and items. Every later action finds its document by looking up the selected
 * item's Name in _node.GetDocuments() and builds the full path from the node's document path plus
 * the document's FilePath. The view mode lives in Settings.Default.ViewState: menu handlers only
 * write that setting, and the PropertyChanged subscription made in OnLoad applies it. The email
 * and FTP enablers and the current-document holder are injected through write-only properties and
 * used without null checks, so they need to be assigned before selection or Enter events fire.
 */
using Behavior.ViewModel;
using Contract.Collection;
using Contract.Enum;
using Contract.Event;
using Contract.Helper;
using Contract.Model;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using Contract.Observer;
using Template.METRO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Template.Properties;
using Syletec.FenriRen.Workflow;
using WeifenLuo.WinFormsUI.Docking;

namespace Template.Forms
{
    /// <summary>
    /// Serves as the IDocBrowserView for the view model it creates, and as an IResult whose Success
    /// notifies ImportObserver and whose Failed hides the pane.
    /// </summary>
    public class DefaultDocumentBrowserForm : DockContent, IDocBrowserView, IResult
    {
        /// <summary>
        /// Print, Remove and Open are passed through this view model, always as the node Id plus
        /// the selected item's Name.
        /// </summary>
        private readonly IDocBrowserViewModel _viewModel;
        private IEmailEnablity _emailEnablity;
        private IFtpEnability _ftpEnability;
        private ICurrentDocument _currentDocument;
        /// <summary>
        /// A private backing event with explicit accessors, so that the protected OnChangeDocument
        /// overloads can raise it; both raise it only when it has subscribers.
        /// </summary>
        private event EventHandler<DocumentSelectedEventArgs> _documentSelectedEvent;
        public event EventHandler<DocumentSelectedEventArgs> DocumentSelectedEvent
        {
            add
            {
                _documentSelectedEvent += value;
            }
            remove
            {
                _documentSelectedEvent -= value;
            }
        }

        /// <summary>
        /// Receives Enability(true or false) each time the selection changes or the pane is
        /// entered, following whether any item is selected.
        /// </summary>
        public IFtpEnability FtpEnability
        {
            set { _ftpEnability = value; }
        }

        public IEmailEnablity EmailEnablity
        {
            set { _emailEnablity = value; }
        }
        /// <summary>
        /// Each selection change and each Enter registers this pane as the current document, and
        /// removal calls CloseDocumentViewer on it.
        /// </summary>
        public ICurrentDocument CurrentDocument
        {
            set { _currentDocument = value; }
        }

        /// <summary>
        /// Owns the two image lists and the three context menus created in InitializeComponent, and
        /// Dispose releases them together.
        /// </summary>
        private IContainer components = null;

        public DefaultDocumentBrowserForm()
        {
            // The view model receives this form before InitializeComponent runs, so at that moment
            // listView and the menus are still null.
            _viewModel = new DocBrowserViewModel(this);
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor, so the view model and controls exist before the
        /// caption is set.
        /// </summary>
        public DefaultDocumentBrowserForm(string text)
            : this()
        {
            Text = text;
        }
        /// <summary>
        /// Only forwards to base.Text. Because it is sealed, setting Text in the constructor cannot
        /// run a subclass override.
        /// </summary>
        public sealed override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Subscribes to the shared reload broadcast at load time; the handler reloads the last
            // node, and Dispose removes the subscription.
            BrowserObserver.Instance.ReloadBrowserEvent += new EventHandler(DefaultDocumentBrowserForm_ReloadBrowserEvent);
            // Applies the stored view's check images at load, before the change subscription
            // exists, because later updates arrive only through that subscription.
            SetView(Settings.Default.ViewState);
            Settings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);
        }
        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ViewState moves the check image and the list's view. listView.View is bound to
            // the same setting in InitializeComponent, but Mono does not push it through the binding.
            if (e.PropertyName.Equals("ViewState", StringComparison.InvariantCultureIgnoreCase))
            {
                SetView(Settings.Default.ViewState);
                listView.View = Settings.Default.ViewState;
            }
        }
        /// <summary>
        /// Reloads whatever node was stored by the last LoadNodeDocuments call.
        /// </summary>
        private void DefaultDocumentBrowserForm_ReloadBrowserEvent(object sender, EventArgs e)
        {
            LoadNodeDocuments(_node);
        }

        private Node _node;
        /// <summary>
        /// The setter does not assign _node itself. LoadNodeDocuments stores it and rebuilds the
        /// list, so setting Node always refreshes the pane.
        /// </summary>
        public Node Node
        {
            get { return _node; }
            set { LoadNodeDocuments(value); }
        }
        public void LoadNodeDocuments(Node node, string category = "")
        {
            _node = node;
            // Items are cleared before BeginUpdate, and the list is filled and its view set before
            // EndUpdate, so the new items are painted in one pass.
            listView.Items.Clear();
            listView.BeginUpdate();

            // The image lists are passed by ref and may be replaced, which is why they are
            // assigned to listView afterwards.
            Cast.ToDocumentIcons(node, ref largeImageList, ref smallImageList);
            IList<Document> docs = node.GetDocuments();

            // The filter applies only when the shared DocumentFilter has entries. It keeps the
            // documents whose Category is one of its keys: with keys {"Invoice"} and documents in
            // Invoice, Letter and Invoice, two remain. With an empty filter, every document is
            // shown.
            if (docs != null && DocumentFilter.Instance.Count > 0)
                docs = docs.Where(d => DocumentFilter.Instance.ContainsKey(d.Category)).ToList();

            listView.LargeImageList = largeImageList;
            listView.SmallImageList = smallImageList;
            // Fills the items for the filtered documents. Each item's Name is the key the handlers
            // later pass to GetObject, and _removeBtnFlag is passed by ref.
            Cast.ToListView(listView, node, docs, ref _removeBtnFlag);
            // Reapplies the stored view after filling, so a reload shows the mode last chosen in
            // any pane.
            listView.View = Settings.Default.ViewState;
            listView.EndUpdate();
            this.Refresh();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Persists Settings.Default, including ViewState, before the base closing logic runs.
            Settings.Default.Save();
            base.OnClosing(e);
        }

        private void listView_DoubleClick(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                // Looks up the document through the unfiltered node list by the first selected
                // item's Name.
                Document selectedDocument = _node.GetDocuments().GetObject(listView.SelectedItems[0].Name);
                // Copies the document's metadata onto the shared _node before raising the event,
                // so subscribers reading the node in the event args see this document's fields.
                _node.DocumentReference = selectedDocument.DocumentReference;
                _node.DocumentReferenceNumber = selectedDocument.DocumentID;
                _node.DateScanned = selectedDocument.DateScanned;
                _node.DocumentDate = selectedDocument.DocumentDate;
                _node.Memo = selectedDocument.Comments;
                _node.Category = selectedDocument.Category;
                // Joins the two parts with a backslash: a document path "C:\Docs\42" and a
                // FilePath "scan1.pdf" give "C:\Docs\42\scan1.pdf".
                string docPath = string.Format(@"{0}\{1}",
                    _node.Id.GetDocumentPath(),
                    selectedDocument.FilePath);
                OnChangeDocument(_node, docPath, selectedDocument.Title);
                // Double-click is the only open path in this file that records a Viewed entry in
                // the workflow history, and it does so after subscribers have handled the event.
                WorkFlowHistory.Current.Add(WorkFlowActionType.Viewed, selectedDocument.DocumentID, docPath);
            }
        }
        /// <summary>
        /// The overload without a file raises the event with only the node.
        /// </summary>
        protected void OnChangeDocument(Node child)
        {
            if (_documentSelectedEvent != null)
                _documentSelectedEvent(this, new DocumentSelectedEventArgs(child));
        }

        protected void OnChangeDocument(Node child, string file, string title)
        {
            if (_documentSelectedEvent != null)
                _documentSelectedEvent(this, new DocumentSelectedEventArgs(child, file, title));
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection or an empty list, the blank-area menu is shown, the send buttons
            // are hidden and the external enablers are switched off. Otherwise the item menu and
            // send actions become available.
            if (listView.SelectedIndices.Count == 0 || listView.Items.Count == 0)
            {
                listView.ContextMenuStrip = viewContextMenuStrip;
                emailToolStripButton.Visible = false;
                ftptoolStripButton.Visible = false;
                _emailEnablity.Enability(false);
                _ftpEnability.Enability(false);
            }
            else
            {
                listView.ContextMenuStrip = listViewMenuStrip;
                emailToolStripButton.Visible = true;
                ftptoolStripButton.Visible = true;
                _emailEnablity.Enability(true);
                _ftpEnability.Enability(true);
            }
            // Runs in both branches, so this pane becomes the current document even when nothing
            // is selected.
            _currentDocument.Document = this;
        }

        private void closeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Set by Cast.ToListView through its ref parameter during each load.
        /// </summary>
        private bool _removeBtnFlag;

        /// <summary>
        /// Does the same metadata copy and event raise as a double-click, but adds no history
        /// entry.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                Document selectedDocument = _node.GetDocuments().GetObject(listView.SelectedItems[0].Name);
                _node.DocumentReference = selectedDocument.DocumentReference;
                _node.DocumentReferenceNumber = selectedDocument.DocumentID;
                _node.DateScanned = selectedDocument.DateScanned;
                _node.DocumentDate = selectedDocument.DocumentDate;
                _node.Memo = selectedDocument.Comments;
                _node.Category = selectedDocument.Category;
                OnChangeDocument(_node,
                    string.Format(@"{0}\{1}",
                        _node.Id.GetDocumentPath(),
                        selectedDocument.FilePath
                        ), selectedDocument.Title);
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts on the first selected item only.
            _viewModel.Print(_node.Id, listView.SelectedItems[0].Name);
        }

        public void Print()
        {
            // The public entry point checks that something is selected first; with several
            // selected items, only the first is printed.
            if (listView.SelectedItems != null && listView.SelectedItems.Count > 0)
                _viewModel.Print(_node.Id, listView.SelectedItems[0].Name);
        }
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems != null)
            {
                // For 3 selected items the text reads "are you sure to delete 3 Items?"; for one
                // item titled "Invoice" it reads "are you sure to delete Invoice?".
                string message = string.Format(@"are you sure to delete {0}{1}?", listView.SelectedItems.Count > 1 ?
                    listView.SelectedItems.Count.ToString(CultureInfo.InvariantCulture) : listView.SelectedItems[0].Text,
                    listView.SelectedItems.Count > 1 ? " Items" : "");
                if (MessageBox.Show(this, message, "FenriRen - message", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(
                    DialogResult.Yes))
                {
                    // The document viewer is closed once before any removal is issued.
                    _currentDocument.CloseDocumentViewer();
                    for (int i = 0; i < listView.SelectedItems.Count; i++)
                    {
                        // Each selected item is removed through the view model by node Id and item
                        // Name.
                        _viewModel.Remove(_node.Id, listView.SelectedItems[i].Name);
                    }
                }
            }

            // Switches back to the blank-area menu when nothing remains selected.
            if (listView.SelectedItems.Count == 0)
                listView.ContextMenuStrip = viewContextMenuStrip;
            // Runs whether or not the user confirmed, notifying ImportObserver with the node Id.
            Success();
        }

        /// <summary>
        /// Only the setting is written. The PropertyChanged handler updates the check images and
        /// listView.View.
        /// </summary>
        private void tilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.Tile;
        }

        /// <summary>
        /// Like every view-mode handler here, this only writes ViewState and leaves the
        /// PropertyChanged handler to update the list and the check images.
        /// </summary>
        private void listToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.List;
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.Details;
        }

        private void smallIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.SmallIcon;
        }

        private void largeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.LargeIcon;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Items are looked up by key, so documentId must match the Name that Cast.ToListView gave
        /// the item; if no item has that key, nothing happens and no event is raised.
        /// </summary>
        public void SelectDocumentId(string documentId)
        {
            if (listView != null && listView.Items.Count > 0 && listView.Items.ContainsKey(documentId))
            {
                listView.Items[documentId].Selected = true;
                listView.Items[documentId].Focused = true;
                // Unlike the open handlers, this path raises the event without first copying the
                // document's metadata onto _node.
                Document selectedDocument = _node.GetDocuments().GetObject(listView.Items[documentId].Name);


                OnChangeDocument(_node,
                    string.Format(@"{0}\{1}", _node.Id.GetDocumentPath(), selectedDocument.FilePath),
                    selectedDocument.Title);
            }
        }
        /// <summary>
        /// Puts the check image on the entry matching the view in both the context-menu View
        /// submenu and the toolbar drop-down, and clears the other four entries in each. It is
        /// virtual so a subclass can replace the marking.
        /// </summary>
        protected virtual void SetView(View view)
        {
            switch (view)
            {
                case View.Details:
                    tilesToolStripMenuItem.Image = null;
                    smallIconToolStripMenuItem.Image = null;
                    largeIconToolStripMenuItem.Image = null;
                    listToolStripMenuItem.Image = null;
                    detailsToolStripMenuItem.Image = Resources._1377068435_circle;

                    tilesToolStripMenuItem1.Image = null;
                    smallIconToolStripMenuItem1.Image = null;
                    largeIconToolStripMenuItem1.Image = null;
                    listToolStripMenuItem1.Image = null;
                    detailsToolStripMenuItem1.Image = Resources._1377068435_circle;
                    break;
                case View.LargeIcon:
                    tilesToolStripMenuItem.Image = null;
                    smallIconToolStripMenuItem.Image = null;
                    largeIconToolStripMenuItem.Image = Resources._1377068435_circle;
                    listToolStripMenuItem.Image = null;
                    detailsToolStripMenuItem.Image = null;

                    tilesToolStripMenuItem1.Image = null;
                    smallIconToolStripMenuItem1.Image = null;
                    largeIconToolStripMenuItem1.Image = Resources._1377068435_circle;
                    listToolStripMenuItem1.Image = null;
                    detailsToolStripMenuItem1.Image = null;
                    break;
                case View.List:
                    tilesToolStripMenuItem.Image = null;
                    smallIconToolStripMenuItem.Image = null;
                    largeIconToolStripMenuItem.Image = null;
                    listToolStripMenuItem.Image = Resources._1377068435_circle;
                    detailsToolStripMenuItem.Image = null;

                    tilesToolStripMenuItem1.Image = null;
                    smallIconToolStripMenuItem1.Image = null;
                    largeIconToolStripMenuItem1.Image = null;
                    listToolStripMenuItem1.Image = Resources._1377068435_circle;
                    detailsToolStripMenuItem1.Image = null;
                    break;
                case View.SmallIcon:
                    tilesToolStripMenuItem.Image = null;
                    smallIconToolStripMenuItem.Image = Resources._1377068435_circle;
                    largeIconToolStripMenuItem.Image = null;
                    listToolStripMenuItem.Image = null;
                    detailsToolStripMenuItem.Image = null;

                    tilesToolStripMenuItem1.Image = null;
                    smallIconToolStripMenuItem1.Image = Resources._1377068435_circle;
                    largeIconToolStripMenuItem1.Image = null;
                    listToolStripMenuItem1.Image = null;
                    detailsToolStripMenuItem1.Image = null;
                    break;
                case View.Tile:
                    tilesToolStripMenuItem.Image = Resources._1377068435_circle;
                    smallIconToolStripMenuItem.Image = null;
                    largeIconToolStripMenuItem.Image = null;
                    listToolStripMenuItem.Image = null;
                    detailsToolStripMenuItem.Image = null;

                    tilesToolStripMenuItem1.Image = Resources._1377068435_circle;
                    smallIconToolStripMenuItem1.Image = null;
                    largeIconToolStripMenuItem1.Image = null;
                    listToolStripMenuItem1.Image = null;
                    detailsToolStripMenuItem1.Image = null;
                    break;
            }
        }

        private void scanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Theme setting chooses between the two scan forms; both are shown modeless for
            // this node's Id.
            bool extended = Settings.Default.Theme;
            if (!extended)
            {
                new DScanForm(_node.Id).Show();
            }
            else
            {
                new MScanForm(_node.Id).Show();
            }
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool extended = Settings.Default.Theme;
            if (!extended)
            {
                new DImportForm(_node.Id).Show();
            }
            else
            {
                new MImportForm(_node.Id).Show();
            }
        }

        /// <summary>
        /// Notifies ImportObserver with this node's Id and an empty string.
        /// </summary>
        public void Success()
        {
            ImportObserver.Instance.Notify(_node.Id, "");
        }

        /// <summary>
        /// Only hides the pane.
        /// </summary>
        public void Failed(Exception ex)
        {
            Hide();
        }

        private void closeToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Only checks that the list is non-empty. An index outside 0 to Count-1 makes the items
        /// indexer throw ArgumentOutOfRangeException.
        /// </summary>
        internal void SelectIndex(int index)
        {
            if (listView != null && listView.Items.Count > 0)
            {
                listView.Items[index].Selected = true;
                listView.Items[index].Focused = true;
                Document selectedDocument = _node.GetDocuments().GetObject(listView.Items[index].Name);


                OnChangeDocument(_node, string.Format(@"{0}\{1}", _node.Id.GetDocumentPath(), selectedDocument.FilePath),
                    selectedDocument.Title);
            }
        }

        /// <summary>
        /// The toolbar button repeats the Import menu handler, with the same Theme switch.
        /// </summary>
        private void importtoolStripButton_Click(object sender, EventArgs e)
        {
            bool extended = Settings.Default.Theme;
            if (!extended)
            {
                new DImportForm(_node.Id).Show();
            }
            else
            {
                new MImportForm(_node.Id).Show();
            }
        }

        /// <summary>
        /// The toolbar button repeats the Scan menu handler, with the same Theme switch.
        /// </summary>
        private void scantoolStripButton_Click(object sender, EventArgs e)
        {
            bool extended = Settings.Default.Theme;
            if (!extended)
            {
                new DScanForm(_node.Id).Show();
            }
            else
            {
                new MScanForm(_node.Id).Show();
            }
        }

        /// <summary>
        /// These toolbar drop-down handlers mirror the context-menu ones and likewise only write
        /// ViewState.
        /// </summary>
        private void tilesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.Tile;
        }

        private void listToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.List;
        }

        private void detailsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.Details;
        }

        private void smallIconToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.SmallIcon;
        }

        private void largeIconToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Settings.Default.ViewState = View.LargeIcon;
        }

        private void emailToolStripButton_Click(object sender, EventArgs e)
        {
            InitializeEmail();
        }

        private void ftptoolStripButton_Click(object sender, EventArgs e)
        {
            InitializeFtp();

        }
        /// <summary>
        /// Builds one full path per selected item in the same backslash format. With nothing
        /// selected, the list is empty and the form still opens.
        /// </summary>
        public void InitializeFtp()
        {
            if (listView.SelectedItems != null)
            {
                List<string> files = listView.SelectedItems.Cast<ListViewItem>()
                    .Select(item => _node.GetDocuments().GetObject(item.Name))
                    .Select(doc => string.Format(@"{0}\{1}", _node.Id.GetDocumentPath(), doc.FilePath)).ToList();
                new FtpForm(files).Show();
            }
        }
        public void InitializeEmail()
        {
            if (listView.SelectedItems != null)
            {
                List<string> files = listView.SelectedItems.Cast<ListViewItem>()
                    .Select(item => _node.GetDocuments().GetObject(item.Name))
                    .Select(doc => string.Format(@"{0}\{1}", _node.Id.GetDocumentPath(), doc.FilePath)).ToList();
                // The email form also receives the node's Email value along with the file paths.
                new EmailForm(files, _node.Email).Show();
            }
        }

        /// <summary>
        /// Repeats the selection logic when the pane gains focus, so the shared email, FTP and
        /// current-document state follow whichever pane is active.
        /// </summary>
        private void DefaultDocumentBrowserForm_Enter(object sender, EventArgs e)
        {
            if (listView.SelectedIndices.Count == 0 || listView.Items.Count == 0)
            {
                listView.ContextMenuStrip = viewContextMenuStrip;
                emailToolStripButton.Visible = false;
                ftptoolStripButton.Visible = false;
                _emailEnablity.Enability(false);
                _ftpEnability.Enability(false);
            }
            else
            {
                listView.ContextMenuStrip = listViewMenuStrip;
                emailToolStripButton.Visible = true;
                ftptoolStripButton.Visible = true;
                _emailEnablity.Enability(true);
                _ftpEnability.Enability(true);
            }
            _currentDocument.Document = this;
        }

        /// <summary>
        /// Selects every item; the Ctrl+A shortcut on the item menu triggers this handler.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView.Items)
            {
                item.Selected = true;
            }
        }

        private void openExternalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the first selected item externally through the view model.
            _viewModel.Open(_node.Id, listView.SelectedItems[0].Name);
        }

        private void convertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The conversion form receives the document, the node Id and the full path built in
            // the usual backslash format.
            Document document = _node.GetDocuments().GetObject(listView.SelectedItems[0].Name);
            new ConversionForm(document, _node.Id)
            {
                File = string.Format(@"{0}\{1}", _node.Id.GetDocumentPath(), document.FilePath)
            }.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the image lists and menus owned by the components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The shared observer and settings would otherwise keep calling the disposed pane.
                BrowserObserver.Instance.ReloadBrowserEvent -= DefaultDocumentBrowserForm_ReloadBrowserEvent;
                Settings.Default.PropertyChanged -= Default_PropertyChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, toolbar and list. listView.View and the form's Font, ForeColor and
        /// BackColor are bound to Settings.Default with OnPropertyChanged updates, while column
        /// widths are read from settings only once here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultDocumentBrowserForm));
            this.largeImageList = new ImageList(this.components);
            this.smallImageList = new ImageList(this.components);
            this.viewContextMenuStrip = new ContextMenuStrip(this.components);
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.scanToolStripMenuItem = new ToolStripMenuItem();
            this.importToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.tilesToolStripMenuItem = new ToolStripMenuItem();
            this.listToolStripMenuItem = new ToolStripMenuItem();
            this.detailsToolStripMenuItem = new ToolStripMenuItem();
            this.smallIconToolStripMenuItem = new ToolStripMenuItem();
            this.largeIconToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.closeToolStripMenuItem1 = new ToolStripMenuItem();
            this.listViewMenuStrip = new ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.openExternalToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.selectAllToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.printToolStripMenuItem = new ToolStripMenuItem();
            this.SendMenuItem = new ToolStripMenuItem();
            this.emailToolStripMenuItem1 = new ToolStripMenuItem();
            this.ftpToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.closeToolStripMenuItem2 = new ToolStripMenuItem();
            this.formMenuStrip = new ContextMenuStrip(this.components);
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.browserToolStrip = new ToolStrip();
            this.viewtoolStripDropDownButton = new ToolStripDropDownButton();
            this.tilesToolStripMenuItem1 = new ToolStripMenuItem();
            this.listToolStripMenuItem1 = new ToolStripMenuItem();
            this.detailsToolStripMenuItem1 = new ToolStripMenuItem();
            this.smallIconToolStripMenuItem1 = new ToolStripMenuItem();
            this.largeIconToolStripMenuItem1 = new ToolStripMenuItem();
            this.scantoolStripButton = new ToolStripButton();
            this.importtoolStripButton = new ToolStripButton();
            this.emailToolStripButton = new ToolStripButton();
            this.ftptoolStripButton = new ToolStripButton();
            this.listView = new ListView();
            this.titleColumn = new ColumnHeader();
            this.nameColumn = new ColumnHeader();
            this.categoryColumn = new ColumnHeader();
            this.docRefColumn = new ColumnHeader();
            this.docNumColumn = new ColumnHeader();
            this.docScanDateColumn = new ColumnHeader();
            this.docDateColumn = new ColumnHeader();
            this.memoColumn = new ColumnHeader();
            this.fileTypeColumn = new ColumnHeader();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.convertToolStripMenuItem = new ToolStripMenuItem();
            this.viewContextMenuStrip.SuspendLayout();
            this.listViewMenuStrip.SuspendLayout();
            this.formMenuStrip.SuspendLayout();
            this.browserToolStrip.SuspendLayout();
            this.SuspendLayout();

            this.largeImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("largeImageList.ImageStream")));
            this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.largeImageList.Images.SetKeyName(0, "document.png");

            this.smallImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("smallImageList.ImageStream")));
            this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.smallImageList.Images.SetKeyName(0, "1379879549_Folder.png");

            this.viewContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.newToolStripMenuItem,
                this.toolStripSeparator2,
                this.viewToolStripMenuItem,
                this.toolStripSeparator3,
                this.closeToolStripMenuItem1});
            this.viewContextMenuStrip.Name = "listViewMenuStrip";
            this.viewContextMenuStrip.Size = new System.Drawing.Size(104, 82);

            this.newToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.scanToolStripMenuItem,
                this.importToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.newToolStripMenuItem.Text = "New";

            this.scanToolStripMenuItem.Image = Resources.ScannerBtnImage;
            this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
            this.scanToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.scanToolStripMenuItem.Text = "Scan";
            this.scanToolStripMenuItem.Click += new EventHandler(this.scanToolStripMenuItem_Click);

            this.importToolStripMenuItem.Image = Resources.AddButton;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Click += new EventHandler(this.importToolStripMenuItem_Click);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(100, 6);

            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.tilesToolStripMenuItem,
                this.listToolStripMenuItem,
                this.detailsToolStripMenuItem,
                this.smallIconToolStripMenuItem,
                this.largeIconToolStripMenuItem});
            this.viewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("viewToolStripMenuItem.Image")));
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.viewToolStripMenuItem.Text = "View";

            this.tilesToolStripMenuItem.Name = "tilesToolStripMenuItem";
            this.tilesToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.tilesToolStripMenuItem.Text = "Tiles";
            this.tilesToolStripMenuItem.Click += new EventHandler(this.tilesToolStripMenuItem_Click);

            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.listToolStripMenuItem.Text = "List";
            this.listToolStripMenuItem.Click += new EventHandler(this.listToolStripMenuItem_Click);

            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.detailsToolStripMenuItem.Text = "Details";
            this.detailsToolStripMenuItem.Click += new EventHandler(this.detailsToolStripMenuItem_Click);

            this.smallIconToolStripMenuItem.Name = "smallIconToolStripMenuItem";
            this.smallIconToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.smallIconToolStripMenuItem.Text = "Small Icon";
            this.smallIconToolStripMenuItem.Click += new EventHandler(this.smallIconToolStripMenuItem_Click);

            this.largeIconToolStripMenuItem.Name = "largeIconToolStripMenuItem";
            this.largeIconToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.largeIconToolStripMenuItem.Text = "Large Icon";
            this.largeIconToolStripMenuItem.Click += new EventHandler(this.largeIconToolStripMenuItem_Click);

            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(100, 6);

            this.closeToolStripMenuItem1.Image = Resources.closebuttonImage;
            this.closeToolStripMenuItem1.Name = "closeToolStripMenuItem1";
            this.closeToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.closeToolStripMenuItem1.Text = "Close";
            this.closeToolStripMenuItem1.Click += new EventHandler(this.closeToolStripMenuItem1_Click);

            this.listViewMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.openToolStripMenuItem,
                this.openExternalToolStripMenuItem,
                this.toolStripSeparator6,
                this.selectAllToolStripMenuItem,
                this.toolStripSeparator5,
                this.printToolStripMenuItem,
                this.SendMenuItem,
                this.toolStripSeparator7,
                this.convertToolStripMenuItem,
                this.toolStripSeparator1,
                this.removeToolStripMenuItem,
                this.toolStripSeparator4,
                this.closeToolStripMenuItem2});
            this.listViewMenuStrip.Name = "listViewMenuStrip";
            this.listViewMenuStrip.Size = new System.Drawing.Size(262, 232);

            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);

            this.openExternalToolStripMenuItem.Name = "openExternalToolStripMenuItem";
            this.openExternalToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.O;
            this.openExternalToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.openExternalToolStripMenuItem.Text = "Open in external application";
            this.openExternalToolStripMenuItem.Click += new EventHandler(this.openExternalToolStripMenuItem_Click);

            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(258, 6);

            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.A;
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new EventHandler(this.selectAllToolStripMenuItem_Click);

            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(258, 6);

            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
            this.printToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.printToolStripMenuItem.Text = "Print                   ";
            this.printToolStripMenuItem.Click += new EventHandler(this.printToolStripMenuItem_Click);

            this.SendMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.emailToolStripMenuItem1,
                this.ftpToolStripMenuItem});
            this.SendMenuItem.Name = "SendMenuItem";
            this.SendMenuItem.Size = new System.Drawing.Size(261, 22);
            this.SendMenuItem.Text = "Send";

            this.emailToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("emailToolStripMenuItem1.Image")));
            this.emailToolStripMenuItem1.Name = "emailToolStripMenuItem1";
            this.emailToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.emailToolStripMenuItem1.Text = "Email";
            this.emailToolStripMenuItem1.Click += new EventHandler(this.emailToolStripButton_Click);

            this.ftpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ftpToolStripMenuItem.Image")));
            this.ftpToolStripMenuItem.Name = "ftpToolStripMenuItem";
            this.ftpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ftpToolStripMenuItem.Text = "Ftp";
            this.ftpToolStripMenuItem.Click += new EventHandler(this.ftptoolStripButton_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(258, 6);

            this.removeToolStripMenuItem.Image = Resources.Remove;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.ShortcutKeys = Keys.Delete;
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new EventHandler(this.removeToolStripMenuItem_Click);

            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(258, 6);

            this.closeToolStripMenuItem2.Image = Resources.closebuttonImage;
            this.closeToolStripMenuItem2.Name = "closeToolStripMenuItem2";
            this.closeToolStripMenuItem2.ShortcutKeys = Keys.Alt | Keys.F4;
            this.closeToolStripMenuItem2.Size = new System.Drawing.Size(261, 22);
            this.closeToolStripMenuItem2.Text = "Close";
            this.closeToolStripMenuItem2.Click += new EventHandler(this.closeToolStripMenuItem2_Click);

            this.formMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.closeToolStripMenuItem});
            this.formMenuStrip.Name = "formMenuStrip";
            this.formMenuStrip.Size = new System.Drawing.Size(104, 26);

            this.closeToolStripMenuItem.Image = Resources.closebuttonImage;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new EventHandler(this.closeToolStripMenuItem_Click);

            this.browserToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.browserToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.browserToolStrip.Items.AddRange(new ToolStripItem[] {
                this.viewtoolStripDropDownButton,
                this.scantoolStripButton,
                this.importtoolStripButton,
                this.emailToolStripButton,
                this.ftptoolStripButton});
            this.browserToolStrip.Location = new System.Drawing.Point(0, 0);
            this.browserToolStrip.Name = "browserToolStrip";
            this.browserToolStrip.Padding = new Padding(1);
            this.browserToolStrip.RenderMode = ToolStripRenderMode.System;
            this.browserToolStrip.Size = new System.Drawing.Size(245, 25);
            this.browserToolStrip.TabIndex = 3;
            this.browserToolStrip.Text = "browserToolStrip";

            this.viewtoolStripDropDownButton.Alignment = ToolStripItemAlignment.Right;
            this.viewtoolStripDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.viewtoolStripDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
                this.tilesToolStripMenuItem1,
                this.listToolStripMenuItem1,
                this.detailsToolStripMenuItem1,
                this.smallIconToolStripMenuItem1,
                this.largeIconToolStripMenuItem1});
            this.viewtoolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("viewtoolStripDropDownButton.Image")));
            this.viewtoolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewtoolStripDropDownButton.Name = "viewtoolStripDropDownButton";
            this.viewtoolStripDropDownButton.Size = new System.Drawing.Size(29, 20);
            this.viewtoolStripDropDownButton.Text = "View";

            this.tilesToolStripMenuItem1.Name = "tilesToolStripMenuItem1";
            this.tilesToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.tilesToolStripMenuItem1.Text = "Tiles";
            this.tilesToolStripMenuItem1.Click += new EventHandler(this.tilesToolStripMenuItem1_Click);

            this.listToolStripMenuItem1.Name = "listToolStripMenuItem1";
            this.listToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.listToolStripMenuItem1.Text = "List";
            this.listToolStripMenuItem1.Click += new EventHandler(this.listToolStripMenuItem1_Click);

            this.detailsToolStripMenuItem1.Name = "detailsToolStripMenuItem1";
            this.detailsToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.detailsToolStripMenuItem1.Text = "Details";
            this.detailsToolStripMenuItem1.Click += new EventHandler(this.detailsToolStripMenuItem1_Click);

            this.smallIconToolStripMenuItem1.Name = "smallIconToolStripMenuItem1";
            this.smallIconToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.smallIconToolStripMenuItem1.Text = "Small Icon";
            this.smallIconToolStripMenuItem1.Click += new EventHandler(this.smallIconToolStripMenuItem1_Click);

            this.largeIconToolStripMenuItem1.Name = "largeIconToolStripMenuItem1";
            this.largeIconToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.largeIconToolStripMenuItem1.Text = "Large Icon";
            this.largeIconToolStripMenuItem1.Click += new EventHandler(this.largeIconToolStripMenuItem1_Click);

            this.scantoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.scantoolStripButton.Image = Resources.ScannerBtnImage;
            this.scantoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.scantoolStripButton.Name = "scantoolStripButton";
            this.scantoolStripButton.Size = new System.Drawing.Size(23, 20);
            this.scantoolStripButton.Text = "Scan";
            this.scantoolStripButton.Click += new EventHandler(this.scantoolStripButton_Click);

            this.importtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.importtoolStripButton.Image = Resources.AddButton;
            this.importtoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importtoolStripButton.Name = "importtoolStripButton";
            this.importtoolStripButton.Size = new System.Drawing.Size(23, 20);
            this.importtoolStripButton.Text = "Import";
            this.importtoolStripButton.Click += new EventHandler(this.importtoolStripButton_Click);

            this.emailToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.emailToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("emailToolStripButton.Image")));
            this.emailToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.emailToolStripButton.Name = "emailToolStripButton";
            this.emailToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.emailToolStripButton.Text = "Email";
            this.emailToolStripButton.Visible = false;
            this.emailToolStripButton.Click += new EventHandler(this.emailToolStripButton_Click);

            this.ftptoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ftptoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ftptoolStripButton.Image")));
            this.ftptoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ftptoolStripButton.Name = "ftptoolStripButton";
            this.ftptoolStripButton.Size = new System.Drawing.Size(23, 20);
            this.ftptoolStripButton.Text = "Ftp";
            this.ftptoolStripButton.Visible = false;
            this.ftptoolStripButton.Click += new EventHandler(this.ftptoolStripButton_Click);

            this.listView.AutoArrange = false;
            this.listView.BackColor = System.Drawing.SystemColors.Window;
            this.listView.BorderStyle = BorderStyle.FixedSingle;
            this.listView.Columns.AddRange(new ColumnHeader[] {
                this.titleColumn,
                this.nameColumn,
                this.categoryColumn,
                this.docRefColumn,
                this.docNumColumn,
                this.docScanDateColumn,
                this.docDateColumn,
                this.memoColumn,
                this.fileTypeColumn});
            this.listView.ContextMenuStrip = this.viewContextMenuStrip;
            this.listView.DataBindings.Add(new Binding("View", Settings.Default, "ViewState", true, DataSourceUpdateMode.OnPropertyChanged));
            this.listView.Dock = DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 25);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(245, 297);
            this.listView.TabIndex = 20;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = Settings.Default.ViewState;
            this.listView.SelectedIndexChanged += new EventHandler(this.listView_SelectedIndexChanged);
            this.listView.DoubleClick += new EventHandler(this.listView_DoubleClick);

            this.titleColumn.Text = "Title";
            this.titleColumn.Width = Settings.Default.titleWidth;

            this.nameColumn.Text = "Name";
            this.nameColumn.Width = Settings.Default.forenameWidth;

            this.categoryColumn.Text = "Category";
            this.categoryColumn.Width = Settings.Default.categoryWidth;

            this.docRefColumn.Text = "Document Reference";
            this.docRefColumn.Width = Settings.Default.docrefWidth;

            this.docNumColumn.Text = "Document Number";
            this.docNumColumn.Width = Settings.Default.docNumWidth;

            this.docScanDateColumn.Text = "Scan Date";
            this.docScanDateColumn.Width = Settings.Default.docScanWidth;

            this.docDateColumn.Text = "Document Date";
            this.docDateColumn.Width = Settings.Default.docDateWidth;

            this.memoColumn.Text = "Memo";
            this.memoColumn.Width = Settings.Default.memoWidth;

            this.fileTypeColumn.Text = "File type";
            this.fileTypeColumn.Width = Settings.Default.fileTypeWidth;

            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(258, 6);

            this.convertToolStripMenuItem.Name = "convertToolStripMenuItem";
            this.convertToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.convertToolStripMenuItem.Text = "Convert";
            this.convertToolStripMenuItem.Click += new EventHandler(this.convertToolStripMenuItem_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Settings.Default.DEFAULT_BACK_COLOR;
            this.ClientSize = new System.Drawing.Size(245, 322);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.browserToolStrip);
            this.DataBindings.Add(new Binding("Font", Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("ForeColor", Settings.Default, "DEFAULT_FORE_COLOR", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("BackColor", Settings.Default, "DEFAULT_BACK_COLOR", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = Settings.Default.DefaultFont;
            this.ForeColor = Settings.Default.DEFAULT_FORE_COLOR;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DefaultDocumentBrowserForm";
            this.ShowHint = DockState.Document;
            this.ShowIcon = false;
            this.TabPageContextMenuStrip = this.formMenuStrip;
            this.Enter += new EventHandler(this.DefaultDocumentBrowserForm_Enter);
            this.viewContextMenuStrip.ResumeLayout(false);
            this.listViewMenuStrip.ResumeLayout(false);
            this.formMenuStrip.ResumeLayout(false);
            this.browserToolStrip.ResumeLayout(false);
            this.browserToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ImageList largeImageList;
        private ImageList smallImageList;
        /// <summary>
        /// Shown on the list while at least one item is selected.
        /// </summary>
        private ContextMenuStrip listViewMenuStrip;
        /// <summary>
        /// The tab-page context menu of the docked pane, holding only Close.
        /// </summary>
        private ContextMenuStrip formMenuStrip;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem removeToolStripMenuItem;
        /// <summary>
        /// The list's initial context menu, and the one shown whenever nothing is selected.
        /// </summary>
        private ContextMenuStrip viewContextMenuStrip;
        private ToolStripMenuItem closeToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem tilesToolStripMenuItem;
        private ToolStripMenuItem listToolStripMenuItem;
        private ToolStripMenuItem detailsToolStripMenuItem;
        private ToolStripMenuItem smallIconToolStripMenuItem;
        private ToolStripMenuItem largeIconToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem scanToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem closeToolStripMenuItem2;
        private ToolStrip browserToolStrip;
        private ListView listView;
        private ColumnHeader titleColumn;
        private ColumnHeader nameColumn;
        private ColumnHeader categoryColumn;
        private ColumnHeader docRefColumn;
        private ColumnHeader docNumColumn;
        private ColumnHeader docScanDateColumn;
        private ColumnHeader docDateColumn;
        private ColumnHeader memoColumn;
        private ColumnHeader fileTypeColumn;
        private ToolStripDropDownButton viewtoolStripDropDownButton;
        private ToolStripButton importtoolStripButton;
        private ToolStripButton scantoolStripButton;
        /// <summary>
        /// The toolbar drop-down counterparts of the context-menu View entries; SetView keeps both
        /// sets' check images in step.
        /// </summary>
        private ToolStripMenuItem tilesToolStripMenuItem1;
        private ToolStripMenuItem listToolStripMenuItem1;
        private ToolStripMenuItem detailsToolStripMenuItem1;
        private ToolStripMenuItem smallIconToolStripMenuItem1;
        private ToolStripMenuItem largeIconToolStripMenuItem1;
        private ToolStripButton emailToolStripButton;
        private ToolStripButton ftptoolStripButton;
        private ToolStripMenuItem SendMenuItem;
        private ToolStripMenuItem emailToolStripMenuItem1;
        private ToolStripMenuItem ftpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem openExternalToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem convertToolStripMenuItem;
    }
}
