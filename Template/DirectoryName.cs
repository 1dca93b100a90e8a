/*
 * Modal dialog that asks for a directory name and closes only once a validator supplied by the
 * caller reports the name as free. Create passes the typed text to Validator and waits for its
 * answer; the caller then reads the accepted name through GetName.
 */
namespace Template
{
    using Contract.FTP.ViewModel;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using global::Template.Properties;

    public class DirectoryName : Form
    {
        private Button btnCreate;
        private IContainer components = null;
        private TextBox txtName;
        private ValidateNameDelegate validator;

        public DirectoryName()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(DirectoryName));
            this.btnCreate = new Button();
            this.txtName = new TextBox();
            this.SuspendLayout();
            this.btnCreate.FlatStyle = FlatStyle.System;
            this.btnCreate.ForeColor = Color.Black;
            this.btnCreate.Location = new Point(255, 56);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(91, 23);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.txtName.Location = new Point(12, 27);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(334, 23);
            this.txtName.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(358, 91);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnCreate);
            this.DataBindings.Add(new Binding("Font", Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("ForeColor", Settings.Default, "DEFAULT_FORE_COLOR", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = Settings.Default.DefaultFont;
            this.ForeColor = Settings.Default.DEFAULT_FORE_COLOR;
            this.Icon = (Icon) manager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DirectoryName";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Create Directory";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Returns the live text box contents, so it yields the validated name only when read after
        /// the dialog has closed with OK.
        /// </summary>
        internal string GetName()
        {
            return this.txtName.Text;
        }

        private void ShowExistingNameError()
        {
            MessageBox.Show(this, "Directory Exists", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Must be set before Create is clicked; it receives the typed name and returns true when
        /// that name already exists.
        /// </summary>
        public ValidateNameDelegate Validator
        {
            get
            {
                return this.validator;
            }
            set
            {
                this.validator = value;
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Disabled during the check, re-enabled after either outcome, a failed check included.
            base.Enabled = false;
            try
            {
                // EndInvoke blocks straight after BeginInvoke, so the handler waits on the UI
                // thread for the answer.
                IAsyncResult result = this.Validator.BeginInvoke(this.txtName.Text, null, null);
                if (!this.Validator.EndInvoke(result))
                {
                    // False means the name is free; setting DialogResult closes a form shown with
                    // ShowDialog.
                    base.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.ShowExistingNameError();
                }
            }
            finally
            {
                base.Enabled = true;
            }
        }
    }
}
