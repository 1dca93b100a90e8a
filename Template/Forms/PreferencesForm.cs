/*
 * Edits two string lists, categories and file types, through a PreferenceViewModel that is created
 * with this form as its view. OnLoad asks the view model to load both lists, and the Populate
 * methods replace the list boxes' contents whenever they are called. Each add or remove is passed
 * to the view model and mirrored in the matching list box at once. Save asks the view model to
 * save, has the owner refresh and then closes the form. Failures reported to Failed appear as an
 * error box titled with the form's text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using Behavior.ViewModel;
using MetroFramework.Controls;
using Template.METRO;

namespace Template.Forms
{
    /// <summary>
    /// Adds and removes document categories and file types; Save stores them and refreshes the
    /// owner.
    /// </summary>
    public class PreferencesForm : MetroFramework.Forms.MetroForm, IPreferenceView
    {
        private MetroLabel categoryLabel;
        private MetroLabel typeLabel;
        private ListBox categoryListBox;
        private ListBox typeListBox;
        private TextBox categoryTextBox;
        private TextBox typeTextBox;
        private MetroButton addCategoryButton;
        private MetroButton removeCategoryButton;
        private MetroButton addTypeButton;
        private MetroButton removeTypeButton;
        private MetroButton saveButton;

        readonly IPreferenceViewModel _viewModel;
        /// <summary>
        /// Told to refresh after the view model saves and before this form closes.
        /// </summary>
        readonly IRefreshable _owner;

        public PreferencesForm(IRefreshable owner)
        {
            _owner = owner;
            _viewModel = new PreferenceViewModel(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.categoryLabel = new MetroLabel();
            this.typeLabel = new MetroLabel();
            this.categoryListBox = new ListBox();
            this.typeListBox = new ListBox();
            this.categoryTextBox = new TextBox();
            this.typeTextBox = new TextBox();
            this.addCategoryButton = new MetroButton();
            this.removeCategoryButton = new MetroButton();
            this.addTypeButton = new MetroButton();
            this.removeTypeButton = new MetroButton();
            this.saveButton = new MetroButton();
            this.SuspendLayout();
            // 
            // categoryLabel
            // 
            this.categoryLabel.AutoSize = true;
            this.categoryLabel.Location = new Point(23, 70);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Text = "Categories";
            // 
            // categoryListBox
            // 
            this.categoryListBox.Location = new Point(23, 92);
            this.categoryListBox.Name = "categoryListBox";
            this.categoryListBox.Size = new Size(200, 240);
            // 
            // categoryTextBox
            // 
            this.categoryTextBox.Location = new Point(23, 340);
            this.categoryTextBox.Name = "categoryTextBox";
            this.categoryTextBox.Size = new Size(200, 23);
            // 
            // addCategoryButton
            // 
            this.addCategoryButton.Location = new Point(23, 370);
            this.addCategoryButton.Name = "addCategoryButton";
            this.addCategoryButton.Size = new Size(95, 29);
            this.addCategoryButton.Text = "Add";
            this.addCategoryButton.Click += new EventHandler(this.addCategoryButton_Click);
            // 
            // removeCategoryButton
            // 
            this.removeCategoryButton.Location = new Point(128, 370);
            this.removeCategoryButton.Name = "removeCategoryButton";
            this.removeCategoryButton.Size = new Size(95, 29);
            this.removeCategoryButton.Text = "Remove";
            this.removeCategoryButton.Click += new EventHandler(this.removeCategoryButton_Click);
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new Point(243, 70);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Text = "File types";
            // 
            // typeListBox
            // 
            this.typeListBox.Location = new Point(243, 92);
            this.typeListBox.Name = "typeListBox";
            this.typeListBox.Size = new Size(200, 240);
            // 
            // typeTextBox
            // 
            this.typeTextBox.Location = new Point(243, 340);
            this.typeTextBox.Name = "typeTextBox";
            this.typeTextBox.Size = new Size(200, 23);
            // 
            // addTypeButton
            // 
            this.addTypeButton.Location = new Point(243, 370);
            this.addTypeButton.Name = "addTypeButton";
            this.addTypeButton.Size = new Size(95, 29);
            this.addTypeButton.Text = "Add";
            this.addTypeButton.Click += new EventHandler(this.addTypeButton_Click);
            // 
            // removeTypeButton
            // 
            this.removeTypeButton.Location = new Point(348, 370);
            this.removeTypeButton.Name = "removeTypeButton";
            this.removeTypeButton.Size = new Size(95, 29);
            this.removeTypeButton.Text = "Remove";
            this.removeTypeButton.Click += new EventHandler(this.removeTypeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new Point(343, 420);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(100, 29);
            this.saveButton.Text = "Save";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // PreferencesForm
            // 
            this.ClientSize = new Size(466, 470);
            this.Controls.Add(this.categoryLabel);
            this.Controls.Add(this.categoryListBox);
            this.Controls.Add(this.categoryTextBox);
            this.Controls.Add(this.addCategoryButton);
            this.Controls.Add(this.removeCategoryButton);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.typeListBox);
            this.Controls.Add(this.typeTextBox);
            this.Controls.Add(this.addTypeButton);
            this.Controls.Add(this.removeTypeButton);
            this.Controls.Add(this.saveButton);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.Resizable = false;
            this.Text = "Preferences";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Loading waits for OnLoad, after InitializeComponent has created the list boxes that
            // PopulateCategories and PopulateTypes fill.
            _viewModel.LoadCategories();
            _viewModel.LoadTypes();
        }

        private void addCategoryButton_Click(object sender, EventArgs e)
        {
            // Empty text is ignored. Whitespace-only text and repeated entries are passed on
            // unchanged.
            if (categoryTextBox.Text.Length == 0) return;
            _viewModel.AddCategory(categoryTextBox.Text);
            categoryListBox.Items.Add(categoryTextBox.Text);
            categoryTextBox.Clear();
        }

        private void removeCategoryButton_Click(object sender, EventArgs e)
        {
            // With nothing selected there is nothing to remove. The view model receives the
            // selected item's string form.
            if (categoryListBox.SelectedItem == null) return;
            _viewModel.RemoveCategory(categoryListBox.SelectedItem.ToString());
            categoryListBox.Items.Remove(categoryListBox.SelectedItem);
        }

        private void addTypeButton_Click(object sender, EventArgs e)
        {
            if (typeTextBox.Text.Length == 0) return;
            _viewModel.AddType(typeTextBox.Text);
            typeListBox.Items.Add(typeTextBox.Text);
            typeTextBox.Clear();
        }

        private void removeTypeButton_Click(object sender, EventArgs e)
        {
            if (typeListBox.SelectedItem == null) return;
            _viewModel.RemoveType(typeListBox.SelectedItem.ToString());
            typeListBox.Items.Remove(typeListBox.SelectedItem);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Closing the form any other way skips this Save call and the owner refresh.
            _viewModel.Save();
            _owner.RefreshForm();
            Close();
        }

        public void PopulateCategories(string[] categories)
        {
            // The list is cleared before AddRange, so a repeated load replaces the entries instead
            // of appending to them.
            categoryListBox.Items.Clear();
            categoryListBox.Items.AddRange(categories);
        }

        public void PopulateTypes(string[] types)
        {
            typeListBox.Items.Clear();
            typeListBox.Items.AddRange(types);
        }

        /// <summary>
        /// Nothing to do here, because the click handlers already update the list boxes.
        /// </summary>
        public void Success()
        {
        }

        public void Failed(Exception ex)
        {
            MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
