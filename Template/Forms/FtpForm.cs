/*
 * Acts as the IFtpView for an FtpViewModel that is only created when Connect is clicked. The
 * remote panel and the Upload button start disabled, so nothing can reach the view model before a
 * connection succeeds. After connecting, the form lists the remote folder, hands the files to the
 * view model, shows their total size and upload tree, and enables Upload if there are files. From
 * then on the view model drives the display through the public members: the listing, the tree,
 * progress, the log and message boxes. The listView and treeView share imageList, whose keys are
 * the folder key plus one key per file extension. _directoryForm links CreateDirectoryForm to
 * GetDirectoryInputName and DisposeDirectoryForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Contract.FTP.Model;
using Contract.FTP.View;
using Contract.FTP.ViewModel;
using MetroFramework.Controls;

namespace Template.Forms
{
    /// <summary>
    /// Uploads the chosen documents to an FTP server and browses, creates and deletes its folders.
    /// </summary>
    public class FtpForm : MetroFramework.Forms.MetroForm, IFtpView
    {
        /// <summary>
        /// The image key FtpViewModel gives every folder.
        /// </summary>
        private const string FolderImageKey = "1379879549_Folder.png";
        private IContainer components = null;
        private TextBox txtHost;
        private TextBox txtPort;
        private TextBox txtUser;
        private TextBox txtPassword;
        private MetroButton btnConnect;
        private Panel remotePanel;
        private MetroLabel lblDirectory;
        private MetroButton btnBack;
        private MetroButton btnRefresh;
        private MetroButton btnNewFolder;
        private MetroButton btnDelete;
        private ListView listView;
        private TreeView treeView;
        private MetroLabel lblSize;
        private ProgressBar progressBar;
        private TextBox txtLog;
        private MetroButton btnUpload;
        private ImageList imageList;
        /// <summary>
        /// Set by CreateDirectoryForm. GetDirectoryInputName and DisposeDirectoryForm use it, so
        /// they need that call first.
        /// </summary>
        private DirectoryName _directoryForm;

        /// <summary>
        /// The caller's list as given. It is handed to each new view model when the user connects.
        /// </summary>
        readonly List<string> _files;
        /// <summary>
        /// Null until the first Connect. Each Connect replaces it with a fresh view model.
        /// </summary>
        IFtpViewModel _viewModel;

        public FtpForm(List<string> files)
        {
            _files = files;
            InitializeComponent();
            // Added after InitializeComponent has created imageList, under the key that
            // listView_DoubleClick checks to recognise folders.
            imageList.Images.Add(FolderImageKey, Properties.Resources._1379879549_Folder);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The connection fields sit in one row 170 px apart (x = 85, 255, 425, 595), and the
        /// remote buttons 84 px apart. imageList is created with components, so Dispose frees it
        /// too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.txtHost = new TextBox();
            this.txtPort = new TextBox();
            this.txtUser = new TextBox();
            this.txtPassword = new TextBox();
            this.btnConnect = new MetroButton();
            this.remotePanel = new Panel();
            this.lblDirectory = new MetroLabel();
            this.btnBack = new MetroButton();
            this.btnRefresh = new MetroButton();
            this.btnNewFolder = new MetroButton();
            this.btnDelete = new MetroButton();
            this.listView = new ListView();
            this.treeView = new TreeView();
            this.lblSize = new MetroLabel();
            this.progressBar = new ProgressBar();
            this.txtLog = new TextBox();
            this.btnUpload = new MetroButton();
            this.imageList = new ImageList(this.components);
            this.SuspendLayout();
            var captions = new[] { "Host", "Port", "User", "Password" };
            var fields = new[] { txtHost, txtPort, txtUser, txtPassword };
            var names = new[] { "txtHost", "txtPort", "txtUser", "txtPassword" };
            for (var i = 0; i < fields.Length; i++)
            {
                this.Controls.Add(new MetroLabel { Location = new Point(23 + i * 170, 63), Size = new Size(60, 23), Text = captions[i] });
                fields[i].Location = new Point(85 + i * 170, 60);
                fields[i].Name = names[i];
                fields[i].Size = new Size(100, 23);
                fields[i].TabIndex = i;
                this.Controls.Add(fields[i]);
            }
            this.txtPort.Text = "21";
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnConnect.Location = new Point(700, 58);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(80, 27);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(16, 16);
            this.remotePanel.Controls.Add(this.lblDirectory);
            this.remotePanel.Controls.Add(this.btnBack);
            this.remotePanel.Controls.Add(this.btnRefresh);
            this.remotePanel.Controls.Add(this.btnNewFolder);
            this.remotePanel.Controls.Add(this.btnDelete);
            this.remotePanel.Controls.Add(this.listView);
            this.remotePanel.Enabled = false;
            this.remotePanel.Location = new Point(23, 95);
            this.remotePanel.Name = "remotePanel";
            this.remotePanel.Size = new Size(420, 420);
            this.lblDirectory.Location = new Point(0, 4);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new Size(80, 23);
            this.lblDirectory.Text = "/";
            var buttons = new[] { btnBack, btnRefresh, btnNewFolder, btnDelete };
            var buttonNames = new[] { "btnBack", "btnRefresh", "btnNewFolder", "btnDelete" };
            var buttonTexts = new[] { "Back", "Refresh", "New folder", "Delete" };
            for (var i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new Point(86 + i * 84, 0);
                buttons[i].Name = buttonNames[i];
                buttons[i].Size = new Size(80, 27);
                buttons[i].TabIndex = 5 + i;
                buttons[i].Text = buttonTexts[i];
            }
            this.btnBack.Enabled = false;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnNewFolder.Click += new EventHandler(this.btnNewFolder_Click);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.listView.Location = new Point(0, 32);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new Size(420, 388);
            this.listView.SmallImageList = this.imageList;
            this.listView.TabIndex = 9;
            this.listView.View = View.List;
            this.listView.DoubleClick += new EventHandler(this.listView_DoubleClick);
            this.treeView.ImageList = this.imageList;
            this.treeView.Location = new Point(460, 127);
            this.treeView.Name = "treeView";
            this.treeView.Size = new Size(320, 260);
            this.treeView.TabIndex = 10;
            this.lblSize.Location = new Point(460, 99);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new Size(320, 23);
            this.progressBar.Location = new Point(460, 393);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(230, 27);
            this.progressBar.Step = 1;
            this.btnUpload.Enabled = false;
            this.btnUpload.Location = new Point(700, 393);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(80, 27);
            this.btnUpload.TabIndex = 11;
            this.btnUpload.Text = "Upload";
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            this.txtLog.Location = new Point(460, 426);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Vertical;
            this.txtLog.Size = new Size(320, 89);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 535);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.remotePanel);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.txtLog);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::Template.Properties.Settings.Default.DefaultFont;
            this.MaximizeBox = false;
            this.Name = "FtpForm";
            this.Resizable = false;
            this.Style = global::Template.Properties.Settings.Default.METRO_FORETHEME;
            this.Text = "FTP";
            this.Theme = global::Template.Properties.Settings.Default.METRO_BACKTHEME;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void ShowFtpDirectory(IList<FtpObjectModel> ftpItems)
        {
            listView.Items.Clear();
            // item.Type is used as the image key. That is how folders get the folder icon and how
            // a double-click tells them apart.
            foreach (var item in ftpItems) listView.Items.Add(item.Name, item.Name, item.Type);
        }

        public void PopulateImageList(IDictionary<string, Icon> icons)
        {
            // AddExtensionInList skips null icons and keys already present, so repeated calls add
            // no duplicates.
            foreach (var pair in icons) AddExtensionInList(pair.Key, pair.Value);
        }

        public void ChangeDirectory(string directory)
        {
            lblDirectory.Text = directory;
        }

        public void BackButtonEnability(bool enability)
        {
            btnBack.Enabled = enability;
        }

        public void UploadEnability(bool enability)
        {
            btnUpload.Enabled = enability;
        }

        public void PopulateTreeView(IList<FtpAttachmentItem> uploadItems)
        {
            treeView.Nodes.Clear();
            AddNodes(treeView.Nodes, uploadItems);
            // The tree is rebuilt from scratch each time and shown fully expanded.
            treeView.ExpandAll();
        }

        private static void AddNodes(TreeNodeCollection nodes, IEnumerable<FtpAttachmentItem> items)
        {
            foreach (var item in items)
            {
                // The node key is item.Name, and the same image is used whether or not the node is
                // selected. The recursion goes down only when HasSubItems is set.
                var node = nodes.Add(item.Name, item.Text, item.ImageKey, item.ImageKey);
                if (item.HasSubItems) AddNodes(node.Nodes, item.Items);
            }
        }

        public void SetSizeText(string size)
        {
            lblSize.Text = string.Format("Upload size: {0}", size);
        }

        public void UpdateProgress()
        {
            // Step is 1, so each call counts one unit. Update repaints at once instead of waiting
            // for the message loop.
            progressBar.PerformStep();
            progressBar.Update();
        }

        public void SetProgress(float progress)
        {
            // The fraction is dropped, so 12.7 gives a maximum of 12. Resetting Value to 0 lets
            // the UpdateProgress calls count up to it.
            progressBar.Maximum = (int)progress;
            progressBar.Value = 0;
        }

        public void SetLogMessage(string message)
        {
            // AppendText adds no line break, so a message needs its own to start a new line.
            txtLog.AppendText(message);
        }

        public void MessageBox(string message)
        {
            // The full namespace is needed because this method's name hides the MessageBox class.
            // The form's Text is used as the caption.
            System.Windows.Forms.MessageBox.Show(this, message, Text);
        }

        public void DisposeDirectoryForm()
        {
            _directoryForm.Dispose();
        }

        public string GetDirectoryInputName()
        {
            // ShowDialog in CreateDirectoryForm has returned by the time this runs, and the form
            // is not yet disposed, so the entered name can still be read.
            return _directoryForm.GetName();
        }

        public void CreateDirectoryForm(ValidateNameDelegate validateNameDelegate)
        {
            _directoryForm = new DirectoryName { Validator = validateNameDelegate };
            // The dialog is modal and is not disposed here, so its input stays readable until
            // DisposeDirectoryForm.
            _directoryForm.ShowDialog(this);
        }

        public bool ExtensionExistInList(string extension)
        {
            return imageList.Images.ContainsKey(extension);
        }

        public void AddExtensionInList(string extension, Icon icon)
        {
            // The first icon registered for an extension wins. Later ones with the same key are
            // ignored.
            if (icon != null && !ExtensionExistInList(extension)) imageList.Images.Add(extension, icon);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Builds a new view model from the current field values on every click. The port is
            // passed as text.
            _viewModel = new FtpViewModel(this, txtHost.Text, txtPort.Text, txtUser.Text, txtPassword.Text);
            if (!_viewModel.TryConnect())
            {
                // On failure the method returns before enabling the panel or loading anything.
                MessageBox(string.Format("Could not connect to {0}.", txtHost.Text));
                return;
            }
            remotePanel.Enabled = true;
            // The steps run in order: the remote listing, then the files, their size, the upload
            // tree and finally the Upload button.
            _viewModel.GetDirectoryList(string.Empty);
            _viewModel.AddFiles(_files);
            _viewModel.GetFileSize(_files);
            _viewModel.GetUploadFiles();
            // Upload stays disabled when the form was opened with no files.
            UploadEnability(_files.Count > 0);
        }

        private void listView_DoubleClick(object sender, EventArgs e)
        {
            // Only items carrying the folder image key are opened. File items and clicks with no
            // selection are ignored.
            if (listView.SelectedItems.Count == 0 || listView.SelectedItems[0].ImageKey != FolderImageKey) return;
            _viewModel.RequestForDirectory(listView.SelectedItems[0].Text);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            _viewModel.Back();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            _viewModel.Refresh();
        }

        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            _viewModel.CreateNewDirectory();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0) return;
            // MultiSelect is off, so the first selected item is the only one.
            _viewModel.Delete(listView.SelectedItems[0].Text);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            _viewModel.Upload();
            // The upload leaves the connection in the last folder it wrote to: list the shown one again.
            _viewModel.Refresh();
        }
    }
}
