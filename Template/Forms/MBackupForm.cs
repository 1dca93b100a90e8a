/*
 * Collects a documents folder and a zip file path, then hands both to a BackUpViewModel that makes
 * the backup. The view model reports the result through the IBackupView members Success and
 * Failed, which show message boxes. The source box starts at a Documents folder under the
 * program's current directory, while the zip path starts empty.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Contract.Helper;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using Behavior.ViewModel;
using MetroFramework.Controls;

namespace Template.Forms
{
    /// <summary>
    /// Backs up a documents folder into a zip file.
    /// </summary>
    public class MBackupForm : MetroFramework.Forms.MetroForm, IBackupView
    {
        private MetroLabel sourceLabel;
        private MetroLabel savingLabel;
        private TextBox sourceTextBox;
        private TextBox savingTextBox;
        private MetroButton sourceButton;
        private MetroButton savingButton;
        private MetroButton backupButton;

        readonly IBackUpViewModel _viewModel;

        public MBackupForm()
        {
            // Created before InitializeComponent and kept for the form's lifetime. Every backup
            // click reuses it.
            _viewModel = new BackUpViewModel(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.sourceLabel = new MetroLabel();
            this.savingLabel = new MetroLabel();
            this.sourceTextBox = new TextBox();
            this.savingTextBox = new TextBox();
            this.sourceButton = new MetroButton();
            this.savingButton = new MetroButton();
            this.backupButton = new MetroButton();
            this.SuspendLayout();
            // 
            // sourceLabel
            // 
            this.sourceLabel.AutoSize = true;
            this.sourceLabel.Location = new Point(23, 70);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Text = "Documents folder";
            // 
            // sourceTextBox
            // 
            this.sourceTextBox.Location = new Point(23, 92);
            this.sourceTextBox.Name = "sourceTextBox";
            this.sourceTextBox.Size = new Size(400, 23);
            this.sourceTextBox.Text = Path.Combine(Extensions.GetCurrentDirectory(), "Documents");
            // 
            // sourceButton
            // 
            this.sourceButton.Location = new Point(429, 92);
            this.sourceButton.Name = "sourceButton";
            this.sourceButton.Size = new Size(40, 23);
            this.sourceButton.Text = "...";
            this.sourceButton.Click += new EventHandler(this.sourceButton_Click);
            // 
            // savingLabel
            // 
            this.savingLabel.AutoSize = true;
            this.savingLabel.Location = new Point(23, 125);
            this.savingLabel.Name = "savingLabel";
            this.savingLabel.Text = "Back-up file (.zip)";
            // 
            // savingTextBox
            // 
            this.savingTextBox.Location = new Point(23, 147);
            this.savingTextBox.Name = "savingTextBox";
            this.savingTextBox.Size = new Size(400, 23);
            // 
            // savingButton
            // 
            this.savingButton.Location = new Point(429, 147);
            this.savingButton.Name = "savingButton";
            this.savingButton.Size = new Size(40, 23);
            this.savingButton.Text = "...";
            this.savingButton.Click += new EventHandler(this.savingButton_Click);
            // 
            // backupButton
            // 
            this.backupButton.Location = new Point(369, 190);
            this.backupButton.Name = "backupButton";
            this.backupButton.Size = new Size(100, 29);
            this.backupButton.Text = "Back up";
            this.backupButton.Click += new EventHandler(this.backupButton_Click);
            // 
            // MBackupForm
            // 
            this.ClientSize = new Size(492, 240);
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.sourceTextBox);
            this.Controls.Add(this.sourceButton);
            this.Controls.Add(this.savingLabel);
            this.Controls.Add(this.savingTextBox);
            this.Controls.Add(this.savingButton);
            this.Controls.Add(this.backupButton);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBackupForm";
            this.Resizable = false;
            this.Text = "Back up";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void sourceButton_Click(object sender, EventArgs e)
        {
            // The browser opens at the path already typed. Cancel leaves the box unchanged.
            using (var dialog = new FolderBrowserDialog { SelectedPath = sourceTextBox.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    sourceTextBox.Text = dialog.SelectedPath;
            }
        }

        private void savingButton_Click(object sender, EventArgs e)
        {
            // The current text seeds the file name and the filter shows only zip files. Cancel
            // keeps the old path.
            using (var dialog = new SaveFileDialog { Filter = "Zip files (*.zip)|*.zip", FileName = savingTextBox.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    savingTextBox.Text = dialog.FileName;
            }
        }

        private void backupButton_Click(object sender, EventArgs e)
        {
            // Both paths are copied just before BackUpProcess, so text typed into the boxes counts
            // the same as a dialog pick.
            _viewModel.DocumentSource = sourceTextBox.Text;
            _viewModel.SavingLocation = savingTextBox.Text;
            _viewModel.BackUpProcess();
        }

        public void Success()
        {
            MessageBox.Show(this, "Back-up complete.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void Failed(Exception ex)
        {
            MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
