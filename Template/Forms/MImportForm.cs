/*
 * Imports either one file or every file of a folder into a chosen node, storing the date,
 * reference, category, memo and tags entered on the form with the new document. The form hands
 * itself to ImportViewModel as its IImportView, whose members Success, Failed, PopulateProperties
 * and PopulateStoredTags are the view's side of that contract. btnImport_Click builds the Document
 * and keeps it, with the node id, in fields because Success reads both to report and to notify
 * ImportObserver. The helpers Caption, NodeIdOf and TagsOf are shared with MScanForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Contract.Model;
using Contract.MVPInterface.ViewModel;
using Contract.Observer;
using Behavior.ViewModel;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace Template.Forms
{
    /// <summary>
    /// Import screen: copies a file, or every file of a folder, into the chosen node as documents.
    /// </summary>
    public class MImportForm : MetroForm, IImportView
    {
        private IContainer components = null;
        private TextBox txtPath;
        private MetroButton btnFile;
        private MetroButton btnFolder;
        private MetroComboBox cBoxNode;
        private MetroComboBox cBoxCategory;
        private DateTimePicker dateTimePicker;
        private TextBox txtReference;
        private TextBox txtMemo;
        private CheckedListBox checkedListBoxTags;
        private TextBox txtNewTags;
        private MetroButton btnImport;
        private MetroButton btnEmail;
        private MetroLabel lblNode;
        private MetroLabel lblStatus;

        readonly IImportViewModel _viewModel;
        /// <summary>
        /// Node to preselect on load. An empty string means no node is preselected.
        /// </summary>
        readonly string _nodeId;
        Document _document;
        /// <summary>
        /// Node id captured when Import was pressed, so Success notifies for that node even if the
        /// combo selection has changed since.
        /// </summary>
        string _importNodeId;

        public MImportForm() : this(string.Empty)
        {
        }

        public MImportForm(string nodeId) : this(nodeId, string.Empty)
        {
        }

        public MImportForm(string nodeId, string path)
        {
            _nodeId = nodeId;
            _viewModel = new ImportViewModel(this);
            InitializeComponent();
            // This is set after InitializeComponent because txtPath exists only once that method
            // has run.
            txtPath.Text = path;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.txtPath = new TextBox();
            this.btnFile = new MetroButton();
            this.btnFolder = new MetroButton();
            this.cBoxNode = new MetroComboBox();
            this.cBoxCategory = new MetroComboBox();
            this.dateTimePicker = new DateTimePicker();
            this.txtReference = new TextBox();
            this.txtMemo = new TextBox();
            this.checkedListBoxTags = new CheckedListBox();
            this.txtNewTags = new TextBox();
            this.btnImport = new MetroButton();
            this.btnEmail = new MetroButton();
            this.lblNode = new MetroLabel();
            this.lblStatus = new MetroLabel();
            this.SuspendLayout();
            // 
            // txtPath
            // 
            this.txtPath.Location = new Point(130, 63);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(320, 23);
            this.txtPath.TabIndex = 0;
            // 
            // btnFile
            // 
            this.btnFile.Location = new Point(456, 60);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new Size(70, 30);
            this.btnFile.TabIndex = 1;
            this.btnFile.Text = "&File...";
            this.btnFile.Theme = MetroThemeStyle.Dark;
            this.btnFile.Click += new EventHandler(this.btnFile_Click);
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new Point(532, 60);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new Size(70, 30);
            this.btnFolder.TabIndex = 2;
            this.btnFolder.Text = "F&older...";
            this.btnFolder.Theme = MetroThemeStyle.Dark;
            this.btnFolder.Click += new EventHandler(this.btnFolder_Click);
            // 
            // cBoxNode
            // 
            this.cBoxNode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxNode.Location = new Point(130, 97);
            this.cBoxNode.Name = "cBoxNode";
            this.cBoxNode.Size = new Size(472, 29);
            this.cBoxNode.TabIndex = 3;
            this.cBoxNode.SelectedIndexChanged += new EventHandler(this.cBoxNode_SelectedIndexChanged);
            // 
            // lblNode
            // 
            this.lblNode.Location = new Point(130, 130);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new Size(472, 23);
            // 
            // cBoxCategory
            // 
            this.cBoxCategory.Location = new Point(130, 157);
            this.cBoxCategory.Name = "cBoxCategory";
            this.cBoxCategory.Size = new Size(472, 29);
            this.cBoxCategory.TabIndex = 4;
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Location = new Point(130, 195);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new Size(472, 23);
            this.dateTimePicker.TabIndex = 5;
            // 
            // txtReference
            // 
            this.txtReference.Location = new Point(130, 227);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new Size(472, 23);
            this.txtReference.TabIndex = 6;
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new Point(130, 259);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new Size(472, 70);
            this.txtMemo.TabIndex = 7;
            // 
            // checkedListBoxTags
            // 
            this.checkedListBoxTags.CheckOnClick = true;
            this.checkedListBoxTags.Location = new Point(130, 338);
            this.checkedListBoxTags.Name = "checkedListBoxTags";
            this.checkedListBoxTags.Size = new Size(472, 100);
            this.checkedListBoxTags.TabIndex = 8;
            // 
            // txtNewTags
            // 
            this.txtNewTags.Location = new Point(130, 447);
            this.txtNewTags.Name = "txtNewTags";
            this.txtNewTags.Size = new Size(472, 23);
            this.txtNewTags.TabIndex = 9;
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(512, 483);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(90, 30);
            this.btnImport.TabIndex = 10;
            this.btnImport.Text = "&Import";
            this.btnImport.Theme = MetroThemeStyle.Dark;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Location = new Point(416, 483);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new Size(90, 30);
            this.btnEmail.TabIndex = 11;
            this.btnEmail.Text = "&E-mail";
            this.btnEmail.Theme = MetroThemeStyle.Dark;
            this.btnEmail.Click += new EventHandler(this.btnEmail_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(23, 488);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(387, 23);
            // 
            // MImportForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(625, 530);
            this.Controls.AddRange(new Control[] {
                this.txtPath, this.btnFile, this.btnFolder, this.cBoxNode, this.lblNode, this.cBoxCategory,
                this.dateTimePicker, this.txtReference, this.txtMemo, this.checkedListBoxTags, this.txtNewTags,
                this.btnImport, this.btnEmail, this.lblStatus,
                MScanForm.Caption("File or folder", 23, 66), MScanForm.Caption("Node", 23, 100), MScanForm.Caption("Category", 23, 160),
                MScanForm.Caption("Document Date", 23, 195), MScanForm.Caption("Reference", 23, 227), MScanForm.Caption("Memo", 23, 259),
                MScanForm.Caption("Tags", 23, 338), MScanForm.Caption("New tags (a,b)", 23, 447)});
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::Template.Properties.Settings.Default.DefaultFont;
            this.MaximizeBox = false;
            this.Name = "MImportForm";
            this.Resizable = false;
            this.ShadowType = MetroFormShadowType.None;
            this.Style = global::Template.Properties.Settings.Default.METRO_FORETHEME;
            this.Text = "Import Documents";
            this.Theme = global::Template.Properties.Settings.Default.METRO_BACKTHEME;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var nodes = _viewModel.GetNodeNameIds();
            // A null node list leaves the combo empty instead of failing.
            if (nodes != null)
                cBoxNode.Items.AddRange(nodes.Cast<object>().ToArray());
            cBoxCategory.Items.AddRange(_viewModel.GetFileCategories().Cast<object>().ToArray());
            _viewModel.LoadTags();
            // Selecting a matching entry by name raises cBoxNode_SelectedIndexChanged, which loads
            // the node's details just as a user pick would.
            if (!string.IsNullOrEmpty(_nodeId))
                cBoxNode.SelectedItem = _viewModel.GetNodeName(_nodeId);
        }

        private void cBoxNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cBoxNode.SelectedItem != null)
                _viewModel.GetNode(MScanForm.NodeIdOf(cBoxNode.SelectedItem));
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = _viewModel.GetFilters() })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtPath.Text = dialog.FileName;
            }
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtPath.Text = dialog.SelectedPath;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            var path = txtPath.Text;
            // Both a node and an existing path are required. The path may name either a file or a
            // folder, and passing either check is enough.
            if (cBoxNode.SelectedItem == null || !(File.Exists(path) || Directory.Exists(path)))
            {
                lblStatus.Text = "Choose a file or a folder and a node.";
                return;
            }

            _importNodeId = MScanForm.NodeIdOf(cBoxNode.SelectedItem);
            // DocumentID is the current time laid out as month, seconds, day, four
            // fraction-of-second digits, year and 12-hour hour. Title and FilePath take only the
            // last part of the path, so for a folder they hold the folder's name.
            _document = new Document
            {
                DocumentID = DateTime.Now.ToString("MMssddffffyyyyhh"),
                Title = Path.GetFileName(path),
                DateScanned = DateTime.Now.ToString("MM/dd/yyyy"),
                DocumentDate = dateTimePicker.Value.ToString("MM/dd/yyyy"),
                DocumentReference = txtReference.Text,
                Category = cBoxCategory.Text,
                FilePath = Path.GetFileName(path),
                Comments = txtMemo.Text
            };
            var tags = MScanForm.TagsOf(checkedListBoxTags, txtNewTags);
            // An existing directory goes to SaveFolder with the path as its source. Anything else
            // is a file and goes to Save, whose argument order differs.
            if (Directory.Exists(path))
                _viewModel.SaveFolder(_document, _importNodeId, path, tags);
            else
                _viewModel.Save(_document, tags, _importNodeId, path);
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            // The view model keeps the list of file paths. When that list is empty, the button
            // does nothing.
            if (_viewModel.FilePaths.Count > 0)
                SendEmail(_viewModel.FilePaths);
        }

        public void Success()
        {
            lblStatus.Text = "Imported " + _document.Title;
            // Subscribers of ImportObserver receive the node id and the id of the new document.
            ImportObserver.Instance.Notify(_importNodeId, _document.DocumentID);
        }

        public void Failed(Exception ex)
        {
            lblStatus.Text = ex.Message;
        }

        public void PopulateProperties(Node node)
        {
            // With no node the label is cleared. Otherwise it shows the name, post code and
            // e-mail, separated by two spaces.
            lblNode.Text = node == null ? string.Empty : string.Format("{0}  {1}  {2}", node.Name, node.PostCode, node.Email);
        }

        public void PopulateStoredTags(string[] tags)
        {
            checkedListBoxTags.Items.Clear();
            if (tags != null)
                checkedListBoxTags.Items.AddRange(tags);
        }

        public void SendEmail(IList<string> files)
        {
            // ToList hands the e-mail form its own copy, so later changes to FilePaths do not
            // reach it.
            new EmailForm(files.ToList(), string.Empty).Show();
        }
    }
}
