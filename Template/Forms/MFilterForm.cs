/*
 * Shows the filter categories as a checked list, sends each tick or untick to the view model at
 * once, and asks it to save when OK is pressed. The form passes itself to FilterViewModel as its
 * IFilterView, and PopulateFilterBox is the view member that refills the list. OnLoad asks for
 * that filling before the check handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using Behavior.ViewModel;
using MetroFramework.Controls;

namespace Template.Forms
{
    /// <summary>
    /// Ticks the categories the document filter holds; OK stores the changes.
    /// </summary>
    public class MFilterForm : MetroFramework.Forms.MetroForm, IFilterView
    {
        private CheckedListBox filterBox;
        private MetroButton okButton;

        readonly IFilterViewModel _viewModel;

        public MFilterForm()
        {
            _viewModel = new FilterViewModel(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.filterBox = new CheckedListBox();
            this.okButton = new MetroButton();
            this.SuspendLayout();
            // 
            // filterBox
            // 
            this.filterBox.CheckOnClick = true;
            this.filterBox.Location = new Point(23, 70);
            this.filterBox.Name = "filterBox";
            this.filterBox.Size = new Size(300, 300);
            // 
            // okButton
            // 
            this.okButton.Location = new Point(223, 380);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(100, 29);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // MFilterForm
            // 
            this.ClientSize = new Size(346, 430);
            this.Controls.Add(this.filterBox);
            this.Controls.Add(this.okButton);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MFilterForm";
            this.Resizable = false;
            this.Text = "Filter";
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _viewModel.LoadFilters();
            // Joined after the list is filled, so only the user's ticks are recorded.
            filterBox.ItemCheck += new ItemCheckEventHandler(this.filterBox_ItemCheck);
        }

        /// <summary>
        /// ItemCheck is raised before the box changes its check state, so the new state has to be
        /// read from e.NewValue rather than from the list.
        /// </summary>
        private void filterBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var filter = filterBox.Items[e.Index].ToString();
            if (e.NewValue == CheckState.Checked)
                _viewModel.AddFilter(filter);
            else
                _viewModel.RemoveFilter(filter);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            _viewModel.Save();
            Close();
        }

        public void PopulateFilterBox(IDictionary<string, bool> filters)
        {
            // Clearing first keeps a repeated load from listing a category twice. Each entry
            // starts ticked when its value is true.
            filterBox.Items.Clear();
            foreach (var filter in filters)
                filterBox.Items.Add(filter.Key, filter.Value);
        }
    }
}
