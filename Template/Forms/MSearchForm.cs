/*
 * A themed search window that passes the user's choices to a view model and shows whatever the
 * view model sends back. The constructor gives the view model this form, and the view model
 * answers through the public view methods: list fills, tag-filter helpers, Success and Failed. On
 * load the form requests records, tags and icons in that order. Picking a category fills the value
 * box, and a chosen value, toggled tags or either date change each start a search. Double-clicking
 * a row notifies the shared import observer with that row's Id subitem and its item name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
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
    public class MSearchForm : MetroFramework.Forms.MetroForm, ISearchView, IResult
    {
        private IContainer components = null;
        private MetroLabel categoryLabel;
        private MetroComboBox cBoxSearchValue;
        private MetroComboBox cBoxCategory;
        private DateTimePicker dateTimePickerTo;
        private DateTimePicker dateTimePickerFrom;
        private MetroLabel startDateLabel;
        private MetroLabel endDateLabel;
        private MetroLabel searchResultsLabel;
        private MetroLabel filterResultsLabel;
        private CheckedListBox checkedListBoxTags;
        private ListView listView;
        private ColumnHeader titleColumn;
        private ColumnHeader documentIdColumn;
        private ColumnHeader childCodeColumn;
        private ColumnHeader fullnameColumn;
        private ColumnHeader postCodeColumn;
        private ColumnHeader emailAddColumn;
        private ColumnHeader documentDateColumn;
        private ColumnHeader documentScanDateColumn;
        private ImageList smallImageList;

        readonly ISearchViewModel _viewModel;

        public MSearchForm()
        {
            // The view model is built before InitializeComponent, so any callback it made while
            // being constructed would find every control still null.
            _viewModel = new SearchViewModel(this);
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
            var resources = new ComponentResourceManager(typeof(MSearchForm));
            this.categoryLabel = new MetroLabel();
            this.cBoxSearchValue = new MetroComboBox();
            this.cBoxCategory = new MetroComboBox();
            this.dateTimePickerTo = new DateTimePicker();
            this.dateTimePickerFrom = new DateTimePicker();
            this.startDateLabel = new MetroLabel();
            this.endDateLabel = new MetroLabel();
            this.searchResultsLabel = new MetroLabel();
            this.filterResultsLabel = new MetroLabel();
            this.checkedListBoxTags = new CheckedListBox();
            this.listView = new ListView();
            this.titleColumn = new ColumnHeader();
            this.documentIdColumn = new ColumnHeader();
            this.childCodeColumn = new ColumnHeader();
            this.fullnameColumn = new ColumnHeader();
            this.postCodeColumn = new ColumnHeader();
            this.emailAddColumn = new ColumnHeader();
            this.documentDateColumn = new ColumnHeader();
            this.documentScanDateColumn = new ColumnHeader();
            this.smallImageList = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // categoryLabel
            // 
            this.categoryLabel.AutoSize = true;
            this.categoryLabel.Location = new Point(23, 85);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Size = new Size(63, 19);
            this.categoryLabel.Style = MetroColorStyle.Blue;
            this.categoryLabel.TabIndex = 19;
            this.categoryLabel.Text = "Category";
            this.categoryLabel.Theme = MetroThemeStyle.Dark;
            // 
            // cBoxSearchValue
            // 
            this.cBoxSearchValue.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cBoxSearchValue.FormattingEnabled = true;
            this.cBoxSearchValue.ItemHeight = 23;
            this.cBoxSearchValue.Location = new Point(23, 165);
            this.cBoxSearchValue.Name = "cBoxSearchValue";
            this.cBoxSearchValue.Size = new Size(335, 29);
            this.cBoxSearchValue.Style = MetroColorStyle.Black;
            this.cBoxSearchValue.TabIndex = 1;
            this.cBoxSearchValue.Theme = MetroThemeStyle.Dark;
            this.cBoxSearchValue.UseSelectable = true;
            this.cBoxSearchValue.Visible = false;
            this.cBoxSearchValue.SelectedIndexChanged += new EventHandler(this.cBoxSearchValue_SelectedIndexChanged);
            // 
            // cBoxCategory
            // 
            this.cBoxCategory.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cBoxCategory.FormattingEnabled = true;
            this.cBoxCategory.ItemHeight = 23;
            this.cBoxCategory.Items.AddRange(new object[] {
            "Node Reference",
            "Document ID",
            "Document Title",
            "Email Address",
            "Name",
            "Post code",
            "Telephone number",
            "Tag",
            "File Category"});
            this.cBoxCategory.Location = new Point(23, 107);
            this.cBoxCategory.Name = "cBoxCategory";
            this.cBoxCategory.Size = new Size(335, 29);
            this.cBoxCategory.Style = MetroColorStyle.Black;
            this.cBoxCategory.TabIndex = 0;
            this.cBoxCategory.Theme = MetroThemeStyle.Dark;
            this.cBoxCategory.UseSelectable = true;
            this.cBoxCategory.SelectedIndexChanged += new EventHandler(this.cBoxCategory_SelectedIndexChanged);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Location = new Point(442, 165);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new Size(280, 23);
            this.dateTimePickerTo.TabIndex = 5;
            this.dateTimePickerTo.ValueChanged += new EventHandler(this.dateTimePickerTo_ValueChanged);
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Location = new Point(442, 107);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new Size(280, 23);
            this.dateTimePickerFrom.TabIndex = 4;
            this.dateTimePickerFrom.ValueChanged += new EventHandler(this.dateTimePickerFrom_ValueChanged);
            // 
            // startDateLabel
            // 
            this.startDateLabel.AutoSize = true;
            this.startDateLabel.Location = new Point(442, 85);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new Size(67, 19);
            this.startDateLabel.Style = MetroColorStyle.Blue;
            this.startDateLabel.TabIndex = 22;
            this.startDateLabel.Text = "Start Date";
            this.startDateLabel.Theme = MetroThemeStyle.Dark;
            // 
            // endDateLabel
            // 
            this.endDateLabel.AutoSize = true;
            this.endDateLabel.Location = new Point(442, 143);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new Size(62, 19);
            this.endDateLabel.Style = MetroColorStyle.Blue;
            this.endDateLabel.TabIndex = 23;
            this.endDateLabel.Text = "End Date";
            this.endDateLabel.Theme = MetroThemeStyle.Dark;
            // 
            // searchResultsLabel
            // 
            this.searchResultsLabel.AutoSize = true;
            this.searchResultsLabel.Location = new Point(23, 237);
            this.searchResultsLabel.Name = "searchResultsLabel";
            this.searchResultsLabel.Size = new Size(91, 19);
            this.searchResultsLabel.Style = MetroColorStyle.Blue;
            this.searchResultsLabel.TabIndex = 24;
            this.searchResultsLabel.Text = "Search Results";
            this.searchResultsLabel.Theme = MetroThemeStyle.Dark;
            // 
            // filterResultsLabel
            // 
            this.filterResultsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.filterResultsLabel.AutoSize = true;
            this.filterResultsLabel.Location = new Point(599, 237);
            this.filterResultsLabel.Name = "filterResultsLabel";
            this.filterResultsLabel.Size = new Size(81, 19);
            this.filterResultsLabel.Style = MetroColorStyle.Blue;
            this.filterResultsLabel.TabIndex = 25;
            this.filterResultsLabel.Text = "Filter Results";
            this.filterResultsLabel.Theme = MetroThemeStyle.Dark;
            // 
            // checkedListBoxTags
            // 
            this.checkedListBoxTags.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.checkedListBoxTags.CheckOnClick = true;
            this.checkedListBoxTags.ColumnWidth = 3;
            this.checkedListBoxTags.FormattingEnabled = true;
            this.checkedListBoxTags.Location = new Point(599, 259);
            this.checkedListBoxTags.Name = "checkedListBoxTags";
            this.checkedListBoxTags.Size = new Size(134, 418);
            this.checkedListBoxTags.TabIndex = 3;
            this.checkedListBoxTags.ThreeDCheckBoxes = true;
            this.checkedListBoxTags.ItemCheck += new ItemCheckEventHandler(this.checkedListBoxTags_ItemCheck);
            // 
            // listView
            // 
            this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView.Columns.AddRange(new ColumnHeader[] {
            this.titleColumn,
            this.documentIdColumn,
            this.childCodeColumn,
            this.fullnameColumn,
            this.postCodeColumn,
            this.emailAddColumn,
            this.documentDateColumn,
            this.documentScanDateColumn});
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new Point(23, 259);
            this.listView.Name = "listView";
            this.listView.Size = new Size(570, 419);
            this.listView.TabIndex = 2;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = View.Details;
            this.listView.DoubleClick += new EventHandler(this.listView_DoubleClick);
            // 
            // titleColumn
            // 
            this.titleColumn.Text = "Title";
            this.titleColumn.Width = 150;
            // 
            // documentIdColumn
            // 
            this.documentIdColumn.Text = "Document ID";
            this.documentIdColumn.Width = 95;
            // 
            // childCodeColumn
            // 
            this.childCodeColumn.Text = "Node ID";
            this.childCodeColumn.Width = 83;
            // 
            // fullnameColumn
            // 
            this.fullnameColumn.Text = "Fullname";
            this.fullnameColumn.Width = 200;
            // 
            // postCodeColumn
            // 
            this.postCodeColumn.Text = "Post Code";
            this.postCodeColumn.Width = 74;
            // 
            // emailAddColumn
            // 
            this.emailAddColumn.Text = "Email Address";
            this.emailAddColumn.Width = 150;
            // 
            // documentDateColumn
            // 
            this.documentDateColumn.Text = "Document Date";
            this.documentDateColumn.Width = 100;
            // 
            // documentScanDateColumn
            // 
            this.documentScanDateColumn.Text = "Scan Date";
            this.documentScanDateColumn.Width = 90;
            // 
            // smallImageList
            // 
            this.smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.smallImageList.ImageSize = new Size(16, 16);
            this.smallImageList.TransparentColor = Color.Transparent;
            // 
            // MSearchForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(750, 686);
            this.Controls.Add(this.checkedListBoxTags);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.filterResultsLabel);
            this.Controls.Add(this.searchResultsLabel);
            this.Controls.Add(this.endDateLabel);
            this.Controls.Add(this.startDateLabel);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.categoryLabel);
            this.Controls.Add(this.cBoxSearchValue);
            this.Controls.Add(this.cBoxCategory);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::Template.Properties.Settings.Default.DefaultFont;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MSearchForm";
            this.Resizable = false;
            this.ShadowType = MetroFormShadowType.None;
            this.Style = global::Template.Properties.Settings.Default.METRO_FORETHEME;
            this.Text = "Document Search";
            this.Theme = global::Template.Properties.Settings.Default.METRO_BACKTHEME;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            cBoxCategory.BackColor = MetroFramework.MetroColors.Black;
            cBoxSearchValue.BackColor = MetroFramework.MetroColors.Black;
            // Records are requested before icons, and PopulateListView reads smallImageList only
            // when it runs, so rows filled before InitializeImageList replaces the field use the
            // earlier, empty list.
            _viewModel.LoadRecords();
            _viewModel.LoadTags();
            _viewModel.LoadIcons();
        }

        private void cBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a category reveals the hidden value box and moves focus to it before the
            // view model is asked for that category's values.
            if (cBoxCategory.SelectedItem == null) return;
            cBoxSearchValue.Visible = true;
            ActiveControl = cBoxSearchValue;
            _viewModel.ChangeCategory(cBoxCategory.SelectedItem.ToString());
        }

        private void cBoxSearchValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Because PopulateSearchOptionCategory selects index 0, loading a category's values
            // searches with the first value right away.
            if (string.IsNullOrEmpty(cBoxSearchValue.SelectedItem.ToString())) return;
            _viewModel.SearchDocument(cBoxCategory.SelectedItem.ToString(),
                cBoxSearchValue.SelectedItem.ToString());
        }

        private void checkedListBoxTags_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Raised before the item's check changes, so the item is counted with its new state.
            var selectedTags = checkedListBoxTags.CheckedItems.Cast<object>().Select(t => t.ToString()).ToList();
            // For example, if A and B are checked and B is being unchecked, B is removed and only
            // A is sent.
            var tag = checkedListBoxTags.Items[e.Index].ToString();
            if (e.NewValue == CheckState.Checked) selectedTags.Add(tag); else selectedTags.Remove(tag);
            _viewModel.SearchByTags(selectedTags);
        }

        private void dateTimePickerFrom_ValueChanged(object sender, EventArgs e)
        {
            // Both pickers send the same pair. In a custom format string "/" becomes the current
            // culture's date separator, so the text is not always slash-separated.
            _viewModel.SearchByDate(dateTimePickerFrom.Value.ToString("MM/dd/yyyy"), dateTimePickerTo.Value.ToString("MM/dd/yyyy"));
        }

        private void dateTimePickerTo_ValueChanged(object sender, EventArgs e)
        {
            _viewModel.SearchByDate(dateTimePickerFrom.Value.ToString("MM/dd/yyyy"), dateTimePickerTo.Value.ToString("MM/dd/yyyy"));
        }

        private void listView_DoubleClick(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0) return;
            // "Id" finds the subitem by the key set in PopulateListView, and the item's Name holds
            // the document id.
            ImportObserver.Instance.Notify(listView.SelectedItems[0].SubItems["Id"].Text,
                listView.SelectedItems[0].Name);
        }

        /// <summary>
        /// No action is taken on success.
        /// </summary>
        public void Success()
        {
        }

        public void Failed(Exception ex)
        {
            // The error is shown modally with the form's caption as its title.
            MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void PopulateSearchOptionCategory(IList<string> result)
        {
            // Entries that are null, empty or a single space are dropped, but longer whitespace
            // such as two spaces is kept. Selecting the first entry raises SelectedIndexChanged,
            // which starts a search.
            cBoxSearchValue.Items.Clear();
            cBoxSearchValue.Text = "";
            cBoxSearchValue.BeginUpdate();
            if (result != null)
            {
                foreach (var item in result.Where(t => !string.IsNullOrEmpty(t) && !t.Equals(" ")))
                {
                    cBoxSearchValue.Items.Add(item);
                }

                if (cBoxSearchValue.Items.Count > 0)
                    cBoxSearchValue.SelectedIndex = 0;
            }
            cBoxSearchValue.EndUpdate();
        }

        public void PopulateTags(IList<string> tags)
        {
            // Tags are added exactly as given, so duplicates appear twice.
            checkedListBoxTags.Items.Clear();
            checkedListBoxTags.BeginUpdate();
            if (tags != null)
            {
                foreach (var tag in tags)
                {
                    checkedListBoxTags.Items.Add(tag);
                }
            }
            checkedListBoxTags.EndUpdate();
        }

        public void PopulateListView(IList<SearchDocumentObject> searchResults)
        {
            // Each call replaces every row and reattaches the current smallImageList, so an image
            // list set through InitializeImageList takes effect on the next fill.
            listView.BeginUpdate();
            listView.Items.Clear();
            listView.SmallImageList = smallImageList;
            if (searchResults != null)
            {
                foreach (var result in searchResults)
                {
                    // ImageKey is the file extension taken from the document path joined with the
                    // title by a backslash, and it selects the matching icon by key.
                    var item = new ListViewItem { Text = result.DocumentTitle, Name = result.DocumentId, ImageKey = Contract.Helper.Extensions.GetFileExtension(Contract.Helper.Extensions.GetDocumentPath(result.Id) + "\\" + result.DocumentTitle) };
                    // Subitems follow the column order after Title: Document ID, Node ID (named
                    // "Id"), Fullname, Post Code, Email, Document Date, Scan Date.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "DocumentID", Text = result.DocumentId });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Id", Text = result.Id });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Fullname", Text = result.Name });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Postcode", Text = result.PostCode });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "EmailAddress", Text = result.EmailAddress });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "DocumentDate", Text = result.DocumentDate });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "DocumentScanDate", Text = result.DocumentScanDate });
                    listView.Items.Add(item);
                }
            }
            listView.EndUpdate();
        }

        public void InitializeImageList(ImageList imageList)
        {
            // Only the field is replaced here; the list view shows the new list from the next
            // PopulateListView call on.
            smallImageList = imageList;
        }

        public bool FilterResultsContains(string tag)
        {
            // Contains compares items with Equals, so the match is exact string equality.
            return checkedListBoxTags.Items.Contains(tag);
        }

        public void FilterResultsClear()
        {
            checkedListBoxTags.Items.Clear();
        }

        public void FilterResultsAdd(string key)
        {
            checkedListBoxTags.Items.Add(key);
        }

        /// <summary>
        /// Each call must be paired with FilterResultEndUpdate, or the tag list stops repainting.
        /// </summary>
        public void FilterResultBeginUpdate()
        {
            checkedListBoxTags.BeginUpdate();
        }

        public void FilterResultEndUpdate()
        {
            checkedListBoxTags.EndUpdate();
        }

        public void FilterResultSelectAllItems()
        {
            // Checking every tag shows the results as they are, so no tag search runs meanwhile.
            checkedListBoxTags.ItemCheck -= checkedListBoxTags_ItemCheck;
            // SetItemChecked would otherwise raise ItemCheck once for each tag.
            for (var i = 0; i < checkedListBoxTags.Items.Count; i++)
                checkedListBoxTags.SetItemChecked(i, true);
            checkedListBoxTags.ItemCheck += checkedListBoxTags_ItemCheck;
        }
    }
}
