/*
 * Scans a page, shows it, and saves it with the entered properties and tags as a new document of
 * the selected node. ScanViewModel receives the form as its IScanView, whose members are the
 * Populate methods, LoadImage, Success and Failed. Its Scanning and ScanCompleted events switch
 * the wait cursor and status text. The last scanned image is held in _image, which Save requires
 * and Success clears, so each save needs a fresh scan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Contract.Helper;
using Contract.Model;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using Contract.Observer;
using Behavior.ViewModel;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace Template.Forms
{
    /// <summary>
    /// Scan screen: scans a page into the chosen node as a new document with its properties and tags.
    /// </summary>
    public class MScanForm : MetroForm, IScanView
    {
        private IContainer components = null;
        private ZalriNo.DocumentScannerSystem.ScalablePictureBox.ScalablePictureBox scalablePictureBox;
        private MetroComboBox cBoxNode;
        private MetroComboBox cBoxCategory;
        private TextBox txtTitle;
        private TextBox txtReference;
        private TextBox txtMemo;
        private TextBox txtNewTags;
        private DateTimePicker dateTimePicker;
        private CheckedListBox checkedListBoxTags;
        private MetroButton btnScan;
        private MetroButton btnPreview;
        private MetroButton btnSave;
        private MetroLabel lblNode;
        private MetroLabel lblStatus;

        readonly IScanViewModel _viewModel;
        readonly string _nodeId;
        /// <summary>
        /// Last image passed to LoadImage. Null means there is nothing to preview or save.
        /// </summary>
        Image _image;
        /// <summary>
        /// Document built by the latest Save click, read again by Success for its file name and id.
        /// </summary>
        Document _document;

        public MScanForm() : this(string.Empty)
        {
        }

        public MScanForm(string nodeId)
        {
            _nodeId = nodeId;
            _viewModel = new ScanViewModel(this);
            // These handlers touch lblStatus only when raised, so they rely on InitializeComponent
            // having created it by then.
            _viewModel.Scanning += (s, e) => { UseWaitCursor = true; lblStatus.Text = "Scanning..."; };
            _viewModel.ScanCompleted += (s, e) => { UseWaitCursor = false; lblStatus.Text = string.Empty; };
            InitializeComponent();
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
            this.scalablePictureBox = new ZalriNo.DocumentScannerSystem.ScalablePictureBox.ScalablePictureBox();
            this.cBoxNode = new MetroComboBox();
            this.cBoxCategory = new MetroComboBox();
            this.txtTitle = new TextBox();
            this.txtReference = new TextBox();
            this.txtMemo = new TextBox();
            this.txtNewTags = new TextBox();
            this.dateTimePicker = new DateTimePicker();
            this.checkedListBoxTags = new CheckedListBox();
            this.btnScan = new MetroButton();
            this.btnPreview = new MetroButton();
            this.btnSave = new MetroButton();
            this.lblNode = new MetroLabel();
            this.lblStatus = new MetroLabel();
            this.SuspendLayout();
            // 
            // scalablePictureBox
            // 
            this.scalablePictureBox.BackColor = Color.FromArgb(17, 17, 17);
            this.scalablePictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.scalablePictureBox.Location = new Point(23, 63);
            this.scalablePictureBox.Name = "scalablePictureBox";
            this.scalablePictureBox.Size = new Size(280, 480);
            this.scalablePictureBox.TabIndex = 0;
            // 
            // cBoxNode
            // 
            this.cBoxNode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxNode.Location = new Point(420, 63);
            this.cBoxNode.Name = "cBoxNode";
            this.cBoxNode.Size = new Size(310, 29);
            this.cBoxNode.TabIndex = 1;
            this.cBoxNode.SelectedIndexChanged += new EventHandler(this.cBoxNode_SelectedIndexChanged);
            // 
            // lblNode
            // 
            this.lblNode.Location = new Point(420, 98);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new Size(310, 23);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Point(420, 127);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(310, 23);
            this.txtTitle.TabIndex = 2;
            // 
            // cBoxCategory
            // 
            this.cBoxCategory.Location = new Point(420, 159);
            this.cBoxCategory.Name = "cBoxCategory";
            this.cBoxCategory.Size = new Size(310, 29);
            this.cBoxCategory.TabIndex = 3;
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Location = new Point(420, 197);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new Size(310, 23);
            this.dateTimePicker.TabIndex = 4;
            // 
            // txtReference
            // 
            this.txtReference.Location = new Point(420, 229);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new Size(310, 23);
            this.txtReference.TabIndex = 5;
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new Point(420, 261);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new Size(310, 80);
            this.txtMemo.TabIndex = 6;
            // 
            // checkedListBoxTags
            // 
            this.checkedListBoxTags.CheckOnClick = true;
            this.checkedListBoxTags.Location = new Point(420, 350);
            this.checkedListBoxTags.Name = "checkedListBoxTags";
            this.checkedListBoxTags.Size = new Size(310, 130);
            this.checkedListBoxTags.TabIndex = 7;
            // 
            // txtNewTags
            // 
            this.txtNewTags.Location = new Point(420, 489);
            this.txtNewTags.Name = "txtNewTags";
            this.txtNewTags.Size = new Size(310, 23);
            this.txtNewTags.TabIndex = 8;
            // 
            // btnScan
            // 
            this.btnScan.Location = new Point(23, 553);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(90, 30);
            this.btnScan.TabIndex = 9;
            this.btnScan.Text = "S&can";
            this.btnScan.Theme = MetroThemeStyle.Dark;
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new Point(119, 553);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(90, 30);
            this.btnPreview.TabIndex = 10;
            this.btnPreview.Text = "&Preview";
            this.btnPreview.Theme = MetroThemeStyle.Dark;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(640, 553);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "&Save";
            this.btnSave.Theme = MetroThemeStyle.Dark;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(215, 558);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(419, 23);
            // 
            // MScanForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(750, 600);
            this.Controls.AddRange(new Control[] {
                this.scalablePictureBox, this.cBoxNode, this.lblNode, this.txtTitle, this.cBoxCategory,
                this.dateTimePicker, this.txtReference, this.txtMemo, this.checkedListBoxTags, this.txtNewTags,
                this.btnScan, this.btnPreview, this.btnSave, this.lblStatus,
                Caption("Node", 315, 66), Caption("Title", 315, 127), Caption("Category", 315, 162), Caption("Document Date", 315, 197),
                Caption("Reference", 315, 229), Caption("Memo", 315, 261), Caption("Tags", 315, 350), Caption("New tags (a,b)", 315, 489)});
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::Template.Properties.Settings.Default.DefaultFont;
            this.MaximizeBox = false;
            this.Name = "MScanForm";
            this.Resizable = false;
            this.ShadowType = MetroFormShadowType.None;
            this.Style = global::Template.Properties.Settings.Default.METRO_FORETHEME;
            this.Text = "Scan Document";
            this.Theme = global::Template.Properties.Settings.Default.METRO_BACKTHEME;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A field's caption at the given place.
        /// </summary>
        internal static MetroLabel Caption(string text, int left, int top)
        {
            // AutoSize lets the label fit its text, so only the top-left corner is passed.
            return new MetroLabel { Text = text, AutoSize = true, Location = new Point(left, top) };
        }

        /// <summary>
        /// The node id of a node list entry, "Name (Id #: id)".
        /// </summary>
        internal static string NodeIdOf(object item)
        {
            var text = item.ToString();
            // Adding 7 skips the marker itself, and the length drops the closing parenthesis. For
            // "Store (Id #: 42)" the marker starts at 6, start is 13, and 16 - 13 - 1 = 2
            // characters give "42". LastIndexOf makes the last marker win.
            var start = text.LastIndexOf("(Id #: ", StringComparison.Ordinal) + 7;
            return text.Substring(start, text.Length - start - 1);
        }

        /// <summary>
        /// The checked stored tags and the new comma-separated ones.
        /// </summary>
        internal static IList<string> TagsOf(CheckedListBox stored, TextBox added)
        {
            // Checked and typed tags are trimmed, empty entries are dropped and duplicates are
            // removed case-sensitively. For example, a checked "tax" with typed "tax, ,bill "
            // gives tax and bill.
            return stored.CheckedItems.Cast<object>().Select(t => t.ToString())
                .Concat(added.Text.Split(',').Select(t => t.Trim())).Where(t => t.Length > 0).Distinct().ToList();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The node list has to be filled before the preselection below can find its entry.
            _viewModel.InitializeWIA();
            _viewModel.LoadChildCodes();
            _viewModel.LoadCategory();
            _viewModel.LoadTags();
            if (!string.IsNullOrEmpty(_nodeId))
                cBoxNode.SelectedItem = _viewModel.GetNodeName(_nodeId);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The view model is disposed when the form closes, so nothing may use it after this
            // point.
            _viewModel.Dispose();
            base.OnFormClosed(e);
        }

        private void cBoxNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cBoxNode.SelectedItem == null) return;
            _viewModel.GetNode(NodeIdOf(cBoxNode.SelectedItem));
            // The same node id feeds both the details label and the suggested title, which the
            // form receives through PopulateImageTitle.
            _viewModel.SetImageTitle(NodeIdOf(cBoxNode.SelectedItem));
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            _viewModel.Scan();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview opens a separate window for the held image. With no scan yet, the click does
            // nothing.
            if (_image != null)
                new PreviewForm(_image).Show();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cBoxNode.SelectedItem == null || _image == null)
            {
                lblStatus.Text = "Scan a page and choose a node.";
                return;
            }

            var nodeId = NodeIdOf(cBoxNode.SelectedItem);
            // The file name is the title plus .jpeg, so a title of Invoice gives Invoice.jpeg,
            // stored under the node's folder from GetDocumentPath. DocumentID uses the same time
            // layout as the import form.
            _document = new Document
            {
                DocumentID = DateTime.Now.ToString("MMssddffffyyyyhh"),
                Title = txtTitle.Text,
                DateScanned = DateTime.Now.ToString("MM/dd/yyyy"),
                DocumentDate = dateTimePicker.Value.ToString("MM/dd/yyyy"),
                DocumentReference = txtReference.Text,
                Category = cBoxCategory.Text,
                FilePath = txtTitle.Text + ".jpeg",
                Comments = txtMemo.Text
            };
            _viewModel.Save(_image, _document, TagsOf(checkedListBoxTags, txtNewTags), nodeId,
                nodeId.GetDocumentPath() + "\\" + _document.FilePath);
        }

        public void Success()
        {
            // After a save, observers are told of the new document, the tag list is reloaded, a
            // new title is requested for the node, and the image is cleared so the next save needs
            // a new scan.
            var nodeId = NodeIdOf(cBoxNode.SelectedItem);
            lblStatus.Text = "Saved " + _document.FilePath;
            ImportObserver.Instance.Notify(nodeId, _document.DocumentID);
            _viewModel.LoadTags();
            _viewModel.SetImageTitle(nodeId);
            LoadImage(null);
        }

        public void Failed(Exception ex)
        {
            // The wait cursor set by the Scanning handler is cleared here as well, so the form
            // does not stay busy after an error.
            UseWaitCursor = false;
            lblStatus.Text = ex.Message;
        }

        public void LoadImage(Image image)
        {
            _image = image;
            // The field and the picture box are updated together. Passing null blanks both.
            scalablePictureBox.Picture = image;
        }

        public void PopulateChildCodes(IList<string> childcodes)
        {
            // This list, like the category and tag lists below, is cleared before it is refilled.
            // A null list leaves it empty.
            cBoxNode.Items.Clear();
            if (childcodes != null)
                cBoxNode.Items.AddRange(childcodes.Cast<object>().ToArray());
        }

        public void PopulateCategories(IList<string> categories)
        {
            cBoxCategory.Items.Clear();
            if (categories != null)
                cBoxCategory.Items.AddRange(categories.Cast<object>().ToArray());
        }

        public void PopulateTags(string[] tags)
        {
            checkedListBoxTags.Items.Clear();
            if (tags != null)
                checkedListBoxTags.Items.AddRange(tags);
        }

        public void PopulateProperties(Node node)
        {
            // With no node the label is cleared. Otherwise it shows the name, post code and
            // e-mail, separated by two spaces, as on the import form.
            lblNode.Text = node == null ? string.Empty : string.Format("{0}  {1}  {2}", node.Name, node.PostCode, node.Email);
        }

        public void PopulateImageTitle(string title)
        {
            txtTitle.Text = title;
        }
    }
}
