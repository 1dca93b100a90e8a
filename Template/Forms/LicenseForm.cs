/*
 * Modal licence-key prompt. Enter or OK closes with OK after copying the text box into LicenseKey.
 * Escape or Cancel closes with Cancel and leaves LicenseKey null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace Template.Forms
{
    /// <summary>
    /// Asks for a licence key; OK returns it in LicenseKey, Cancel leaves it unset.
    /// </summary>
    public class LicenseForm : MetroFramework.Forms.MetroForm
    {
        private MetroLabel keyLabel;
        private TextBox keyTextBox;
        private MetroButton okButton;
        private MetroButton cancelButton;

        public LicenseForm()
        {
            InitializeComponent();
        }

        public string LicenseKey { get; private set; }

        private void InitializeComponent()
        {
            this.keyLabel = new MetroLabel();
            this.keyTextBox = new TextBox();
            this.okButton = new MetroButton();
            this.cancelButton = new MetroButton();
            this.SuspendLayout();
            // 
            // keyLabel
            // 
            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new Point(23, 70);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Text = "Licence key";
            // 
            // keyTextBox
            // 
            this.keyTextBox.Location = new Point(23, 92);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.Size = new Size(340, 23);
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(157, 130);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(100, 29);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(263, 130);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(100, 29);
            this.cancelButton.Text = "Cancel";
            // 
            // LicenseForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(386, 180);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseForm";
            this.Resizable = false;
            this.Text = "Licence";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Runs before the button's DialogResult closes the form, so LicenseKey is set by the
            // time ShowDialog returns OK.
            LicenseKey = keyTextBox.Text;
        }
    }
}
