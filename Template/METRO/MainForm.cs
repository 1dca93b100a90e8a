using Contract.Event;
using Contract.Helper;
using Contract.Model;
using Contract.Service;
using FenriRen.AutoUpdate;
using MetroFramework;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using Template.Properties;
using Behavior;
using Syletec.FenriRen.Workflow;
using Contract.Xml;
using Template.Forms;
using Template.Base;

namespace Template.METRO
{
    /// <summary>
    /// The is the main form container that contain all docking forms.
    /// It is an MDI window that implements METRO window.
    /// </summary>
    public partial class MainForm : MetroBaseForm, IRefreshable, IEmailEnablity, IFtpEnability, ICurrentDocument, INodeData
    {
        private readonly Form form;                             //Serial/Trial form
        private readonly bool _isTrial;                         //Check if version is Trial

        /// <summary>
        /// MainForm
        /// </summary>
        /// <param name="service">Service contract</param>
        /// <param name="menuStripRenderer">ToolStrip renderer</param>
        /// <param name="isTrial">Trial version</param>
        /// <param name="form">Serial number form</param>
        public MainForm(IServiceContract service,
            ToolStripSystemRenderer menuStripRenderer,
            bool isTrial = false,
            Form form = null) 
            : base(service)
        {
            InitializeComponent();
            // Processes pending window messages so the designer layout can paint before the caller
            // continues. Any queued handler may run at this point.
            Application.DoEvents();

            //Set the new menustrip design
            this.menuStrip.Renderer = menuStripRenderer;
            // The trial flag is read once here and fixed for the life of the form. A newly
            // installed key takes effect only after a restart.
            _isTrial = isTrial;
            this.form = form;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitializeForms();                                  //Initialize docking forms

            Application.DoEvents();
            StartIntro();                                       //Start loader

            Application.DoEvents();
            // The handler is attached before CollectParents runs. Main_Ready uses _parentchild, so
            // InitializeForms must have run before Ready fires.
            Ready += Main_Ready;                                //Event when forms is ready

            //Collect all parents and subnodes tree view from the database
            base.CollectParents();

            //Trial
            buyNowStripMenuItem.Visible = _isTrial;             //Show buy now when trial
            // toolStripMenuItem1 is the "Check for Updates" item; trial users cannot reach the
            // update check.
            toolStripMenuItem1.Enabled = !_isTrial;             //Disable check for update
        }

        /// <summary>
        /// When forms is ready
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void Main_Ready(object sender, EventArgs e)
        {
            Application.DoEvents();
            
            //Call tree view
            TreeView view = _parentchild.TreeView;
            //Collect images
            //Check if the image file is already
            //added to the imagelist collection
            this.CollectImages();
            //Set the image list
            view.ImageList = treeImageList;
            
            // Each root node is expanded and set in bold; deeper nodes keep the tree's default
            // font and collapsed state.
            foreach (TreeNode child in Nodes.Select(node => node.ToTreeNode()))
            {
                //Add node to treeview
                view.Nodes.Add(child);
                child.Expand();
                child.NodeFont = new Font("Segoe UI Semibold", 9f , FontStyle.Bold);
            }

            // Assigned after the tree is filled; SetContextMenuStrip follows it.
            _parentchild.Nodes = Nodes;                        //Set the child nodes of second form
            _parentchild.SetContextMenuStrip();                //Set the context menu

            //Stop animation
            StopIntro();
            //Show on form
            if (form != null)
            {
                // The serial/trial form is shown with the main window as owner, so it stays above
                // it and closes with it.
                this.Hide();
                form.Show(this);
                this.Show();
            }
        }

        /// <summary>
        /// Collect all images on the xml
        /// </summary>
        private void CollectImages()
        {
            IXmlService xml = this.InitializeXmlService();
            //Collect all images location from
            //the physical hdd. If the file
            //exists and is not in the collection list
            //to treeImageList, add it
            IEnumerable<string> locations = xml.GetAllImageLocations();
            // File.Exists drops paths that are missing on disk. The filter is deferred, so it runs
            // while the loop below enumerates.
            IEnumerable<string> images = locations.Where(File.Exists);
            
            //Iterate
            foreach (string imageFile in images.Where(imageFile => 
                !treeImageList.Images.ContainsKey(Path.GetFileName(imageFile))))
            {
                // Image.FromFile keeps the source file open for as long as the image lives in the
                // list.
                treeImageList.Images.Add(Path.GetFileName(imageFile) , Image.FromFile(imageFile));
            }
        }

        /// <summary>
        /// Initialize application application xml
        /// node images
        /// </summary>
        /// <returns></returns>
        private IXmlService InitializeXmlService()
        {
            // Builds the path from whatever Extensions.GetCurrentDirectory returns. For example,
            // "C:\App" gives "C:\App\Xml\NodeImages.xml".
            string path = string.Format("{0}\\{1}", Extensions.GetCurrentDirectory(), "Xml\\NodeImages.xml");
            return new XmlService(path);
        }

        #region AUX

        /// <summary>
        /// Initialized the forms to window docking
        /// </summary>
        protected void InitializeForms()
        {
            Application.DoEvents();
            // Replaces the skin built in InitializeComponent with a default DockPanelSkin, so the
            // designer's gradients and fonts for dockPanel are not what appears at runtime.
            dockPanel.Skin = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();

            //Form document view
            _documentView = new DefaultDocumentViewForm
            {
                HideOnClose = true
            };
            // HideOnClose means closing a pane only hides it. This lets the View menu items bring
            // the same instance back with Show().
            _documentView.Show(dockPanel, 
                WeifenLuo.WinFormsUI.Docking.DockState.DockBottom);
            
            //Form property
            _property = new DefaultPropertyForm
            {
                HideOnClose = true
            };
            _property.Show(dockPanel, 
                WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide);
            
            //Change property form
            this.ChangeProperty = _property.DoChangeProperty;
            
            //Parent child forms
            _parentchild = new DefaultParentChildForm
            {
                HideOnClose = true,
                NodeDataService = this
            };
            // NodeDataService = this lets the tree call back into the INodeData members of this
            // form.
            _parentchild.Show(dockPanel, 
                WeifenLuo.WinFormsUI.Docking.DockState.DockLeft);


            Application.DoEvents();

            //Load tile toolstips
            this.LoadTileEventHandlers();
        }

        /// <summary>
        /// Load tile controls event handler
        /// </summary>
        private void LoadTileEventHandlers()
        {
            //Scan
            scanMetroTile.Click += scanStripButton_Click;

            //Import
            importMetroTile.Click += importStripButton_Click;

            //Search
            searchMetroTile.Click += searchStripButton_Click;

            //Backup
            backupMetroTile.Click += backupStripButton_Click;

            //Restore
            restoreMetroTile.Click += restoreStripButton_Click;

            //Filter
            filterMetroTile.Click += filterStripButton_Click;

            //Preferences
            preferenceMetroTile.Click += preferencesStripButton_Click;
        }

        /// <summary>
        /// When document is selected at the document browser,
        /// open in document viewer
        /// </summary>
        private void Browser_DocumentSelected(object sender , DocumentSelectedEventArgs e)
        {
            //Change property
            this.ChangeProperty(e.Node);
            //Set viewer
            this.SetViewer(e.FilePath, e.Icon, e.Title);
        }

        /// <summary>
        /// Set the document to open
        /// </summary>
        /// <param name="filePath">Physical file path</param>
        /// <param name="icon">Icon for the viewer</param>
        /// <param name="title">Document title</param>
        protected void SetViewer(string filePath , Icon icon , string title)
        {
            _documentView.Text = title;
            _documentView.Icon = icon;
            _documentView.ChangeDocument(filePath);
            // Showing with DockBottom re-docks the viewer at the bottom on every selection, even
            // if the user moved or hid it.
            _documentView.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockBottom);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Saved first so that ViewState values chosen from the View menu, which are only set
            // in memory, are persisted.
            Settings.Default.Save();

            //Hide all forms if any before closing
            foreach (var form in FormCollections.Values)
            {
                // Each open browser form is closed and then disposed before the main form's own
                // closing runs.
                form.Close();
                form.Dispose();
            }

            // Clears any cancel set before this point; handlers of the Closing event raised by the
            // base call can still cancel.
            e.Cancel = false;
            base.OnClosing(e);
        }

        #endregion

        #region File

        /// <summary>
        /// Import from file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new modeless instance, so repeated clicks open several windows.
            // The same applies to the other menu and tile handlers.
            new MImportForm().Show();
        }

        /// <summary>
        ///  Print document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Document stays null until something assigns it, and printing does nothing until
            // then. The e-mail and FTP tiles follow the same rule.
            if(Document != null) Document.Print();
        }

        /// <summary>
        /// Backup form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new MBackupForm().Show();
        }

        /// <summary>
        /// Restore
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void restoreStripMenuItem_Click(object sender, EventArgs e)
        {
            new MRestoreForm().Show();
        }

        /// <summary>
        /// Exit application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Scan

        /// <summary>
        /// Open scan form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new MScanForm().Show();
        }

        #endregion

        #region View

        /// <summary>
        /// View all parent child
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void parentChildCentreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _parentchild.Show();
        }

        /// <summary>
        /// Document viewer bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void documentBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _documentView.Show();
        }

        /// <summary>
        /// Properties bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertyBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _property.Show();
        }

        /// <summary>
        /// Switch to tile view of document browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the stored setting changes here; no browser is refreshed by this handler. The
            // value is written to disk when the form closes.
            Settings.Default["ViewState"] = View.Tile;
        }

        /// <summary>
        /// Switch to list view of document browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default["ViewState"] = View.List;
        }

        /// <summary>
        /// Switch to small icons view of document browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void smallIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default["ViewState"] = View.SmallIcon;
        }

        /// <summary>
        /// Switch to large icons view of document browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void largeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default["ViewState"] = View.LargeIcon;
        }

        /// <summary>
        /// Switch to detail view of document browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default["ViewState"] = View.Details;
        }

        /// <summary>
        /// Settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new PreferencesForm(this).Show();
        }

        #endregion

        #region help

        /// <summary>
        /// Open manual form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void manualStripMenuItem_Click(object sender, EventArgs e)
        {
            new ManualPageForm().Show();
        }

        /// <summary>
        /// Version form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Show about box
            new About().Show();
        }

        /// <summary>
        /// Check for update
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Any exception during the check, including network failures, is shown to the user.
            try
            {
                IUpdater updater = new Updater();
                bool isUpdated = updater.CheckUpdate(Extensions.Configuration("UPDATE_FEED"),
                    Assembly.GetExecutingAssembly());

                if (isUpdated)
                {
                    //Updates found
                    AutoUpdaterDotNET.AutoUpdater.Start(Extensions.Configuration("UPDATE_FEED"),
                     true, 1, AutoUpdaterDotNET.AutoUpdater.RemindLaterFormat.Days);
                }
                else
                {
                    //No updates found
                    MessageBox.Show(this, "No Updates found", "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Help and support
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            "https://vendor.example/contact/support.aspx".OpenWithShell();
        }

        /// <summary>
        /// Buy Now - Only available if the license key is uninstalled
        /// Buy from online store
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buyNowStripMenuItem_Click(object sender, EventArgs e)
        {
            // The store page opens in the default browser before the licence dialog appears, and
            // the dialog is shown whether or not a purchase was made.
            "https://vendor.example/BuyNow/Default.aspx".OpenWithShell();

            //To install serial
            LicenseForm license = new LicenseForm();
            //If user has finished adding the license key
            if (license.ShowDialog(this).Equals(DialogResult.OK))
            {
                // The key is written only when the dialog returns OK; cancelling leaves the
                // registry unchanged.
                InstallationService install = new InstallationService();
                install.SetRegistryValue("LicenseKey", license.LicenseKey);
                //Restart the application to run as commercial
                Extensions.RestartApplication();
            }
        }

        #endregion

        #region ToolStrip

        /// <summary>
        /// Open scan page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scanStripButton_Click(object sender, EventArgs e)
        {
            new MScanForm().Show();
        }

        /// <summary>
        /// Open import page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importStripButton_Click(object sender, EventArgs e)
        {
            new MImportForm().Show();
        }

        /// <summary>
        /// Search form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchStripButton_Click(object sender, EventArgs e)
        {
            new MSearchForm().Show();
        }

        /// <summary>
        /// Backup form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backupStripButton_Click(object sender, EventArgs e)
        {
            new MBackupForm().Show();
        }

        /// <summary>
        /// Restore form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void restoreStripButton_Click(object sender, EventArgs e)
        {
            new MRestoreForm().Show();
        }

        /// <summary>
        /// Filter form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void filterStripButton_Click(object sender, EventArgs e)
        {
            new MFilterForm().Show();
        }

        /// <summary>
        /// Preferences form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void preferencesStripButton_Click(object sender, EventArgs e)
        {
            new PreferencesForm(this).Show();
        }

        #endregion

        #region Document

        private DefaultDocumentBrowserForm _document;

        public DefaultDocumentBrowserForm Document
        {
            get { return _document; }
            set { _document = value; }
        }

        /// <summary>
        /// Email file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EmailMetroTile_Click(object sender, EventArgs e)
        {
            if(Document != null)
            {
                Document.InitializeEmail();
            }
        }

        /// <summary>
        /// Ftp document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtpMetroTile_Click(object sender, EventArgs e)
        {
            if(Document!= null)
            {
                Document.InitializeFtp();
            }
        }

        /// <summary>
        /// Show scanning tasks that are running
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        private void HistoryTile_Click(object sender, EventArgs e)
        {
            // Unlike the other tool windows, the history form is owned by the main window.
            new Syletec.FenriRen.Workflow.WorkFlowForm().Show(this);
        }

        /// <summary>
        /// Refresh forms
        /// </summary>
        void IRefreshable.RefreshForm()
        {
            this.Refresh();
        }

        /// <summary>
        /// Both IEmailEnablity and IFtpEnability declare Enability(bool), so each is implemented
        /// explicitly to route to its own tile. Callers must cast to the specific interface. Both
        /// tiles start disabled in the designer.
        /// </summary>
        void IEmailEnablity.Enability(bool enable)
        {
            EmailMetroTile.Enabled = enable;
        }

        void IFtpEnability.Enability(bool enable)
        {
            FtpMetroTile.Enabled = enable;
        }
        #endregion

        #region ICurrentDocument

        void ICurrentDocument.CloseDocumentViewer()
        {
            _documentView.CloseCurrentView();
        }

        #endregion

        #region INodeData

        /// <summary>
        /// Close the node
        /// </summary>
        /// <param name="id">Node Id to destroy</param>
        void INodeData.CloseDocumentBrowser(string id)
        {
            // An unknown id is ignored. A matching browser form is closed, disposed and forgotten,
            // and the viewer is cleared as well.
            if(FormCollections.ContainsKey(id))
            {
                var child = FormCollections[id];
                FormCollections.Remove(id);
                child.Close();
                child.Dispose();
                //Close document view
                ((ICurrentDocument)this).CloseDocumentViewer();
            }
        }

        /// <summary>
        /// Get node and it's subnodes
        /// </summary>
        /// <param name="id">Id of the node</param>
        /// <param name="nodes">Find in this node collections</param>
        /// <returns>Found node</returns>
        Node INodeData.GetNode(string id, IList<Node> nodes)
        {
            // Depth-first, pre-order search that returns the first match, or null when nothing
            // matches or there is no collection. A null nodes argument starts from the root Nodes.
            // Ids compare case-insensitively under the current culture, so "a1" finds a node with
            // Id "A1".
            Node node = null;
            IList<Node> nodesCollection = nodes ?? this.Nodes;

            if (nodesCollection != null)
            {
                foreach (var n in nodesCollection)
                {
                    if (n.Id.Equals(id, StringComparison.CurrentCultureIgnoreCase))
                    {
                        node = n;
                        break;
                    }

                    if (n.HasSubNodes()) //Has subnode
                    {
                        // Recurses into the sub-node list and stops at the first non-null result.
                        // Later siblings are not visited once a match is found.
                        node = ((INodeData)this).GetNode(id, n.GetSubNodes());
                        if (node != null) break;
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Get node with the id but exclude it's sub nodes
        /// including it's document
        /// </summary>
        /// <param name="id">Node id</param>
        /// <returns>Found node</returns>
        Node INodeData.GetNodeOnly(string id)
        {
            // Requires Service to be a ServiceBehavior; any other implementation throws
            // InvalidCastException here and in the other INodeData members.
            return ((ServiceBehavior)Service).GetNode(id);
        }

        /// <summary>
        /// Show node dock window with documents
        /// </summary>
        /// <param name="id">Node id to select node</param>
        /// <param name="documentId">Document id to show on the browser</param>
        void INodeData.SelectedNode(string id , string documentId)
        {
            // Any failure, including the cast below, is reported to the user through a message box
            // and not rethrown.
            try
            {
                // A null or empty id, or an id the service cannot resolve, leaves the browser and
                // property pane untouched.
                if (!string.IsNullOrEmpty(id))
                {
                    Node node = ((ServiceBehavior)Service).GetNodeWithDocuments(id);
                    if (node != null)
                    {
                        //Check if the Node exist from the Form list
                        DefaultDocumentBrowserForm doc;
                        // One browser form is kept per node id and reused on later selections. The
                        // lookup uses id but the fetch below uses node.Id, so the service is
                        // expected to return a node whose Id equals the requested id.
                        if (!FormCollections.ContainsKey(id))
                        {
                            doc = new DefaultDocumentBrowserForm
                            {
                                Text = node.Name,
                                Name = node.Id,
                                Node = node,
                                EmailEnablity = this,
                                FtpEnability = this,
                                HideOnClose = true,
                                CurrentDocument = this
                            };
                            // The selection handler is attached only when the form is created, so
                            // a reused form is never subscribed twice.
                            doc.DocumentSelectedEvent += Browser_DocumentSelected;
                        }
                        else
                        {
                            doc = FormCollections[node.Id].To<DefaultDocumentBrowserForm>();
                            // An existing form reloads its documents from the freshly fetched
                            // node, so it shows the current state and not what it held when first
                            // opened.
                            doc.LoadNodeDocuments(node, string.Empty);    //Reload nodes
                        }

                        //Select Index
                        if (!string.IsNullOrEmpty(documentId))
                            doc.SelectDocumentId(documentId);
                        else
                            doc.SelectIndex(0);

                        // Document state places the browser in the tabbed centre area; the viewer
                        // and property forms use fixed side positions.
                        doc.Show(dockPanel , WeifenLuo.WinFormsUI.Docking.DockState.Document);
                        doc.Focus();
                        // Only a newly created form is registered, and only after it has been
                        // shown and focused.
                        if (!FormCollections.ContainsKey(node.Id))
                            FormCollections.Add(node.Id, doc);

                        //Change the property
                        this.ChangeProperty(node);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Refresh parentchild trees
        /// </summary>
        void INodeData.RefreshTree()
        {
            // Redraw is suspended while the image list is rebuilt; the nodes themselves are not
            // reloaded here.
            _parentchild.TreeView.BeginUpdate();

            //Call tree view
            TreeView view = _parentchild.TreeView;
            //Collect images
            //Check if the image file is already
            //added to the imagelist collection
            this.CollectImages();
            //Set the image list
            view.ImageList = treeImageList;

            _parentchild.TreeView.EndUpdate();
        }

        /// <summary>
        /// Delete node
        /// </summary>
        /// <param name="id">Node id to delete</param>
        void INodeData.DeleteNode(string id)
        {
            //Delete node
            ((ServiceBehavior)Service).DeleteNode(id);
        }

        /// <summary>
        /// Search for nodes
        /// </summary>
        /// <param name="key">Keyword</param>
        /// <returns>Returns key like, node name</returns>
        IList<Node> INodeData.SearchNode(string key)
        {
            return ((ServiceBehavior)Service).SearchNode(key);
        }

        #endregion
    }
}
