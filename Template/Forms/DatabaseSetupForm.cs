/*
 * First-run dialog that collects the database file, its folder, its repository type and the
 * licence key and user. The caller reads the results through the read-only properties after the
 * dialog is closed with OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Contract.Enum;

namespace Template.Forms
{
    /// <summary>
    /// First-run dialog: where the database is, which kind it is, and the licence key and user.
    /// </summary>
    public class DatabaseSetupForm : Form
    {
        private TextBox txtFileName;
        private TextBox txtFilePath;
        private Button btnBrowse;
        private ComboBox cboRepositoryType;
        private TextBox txtLicenseKey;
        private TextBox txtLicenseUser;
        private Button btnOk;
        private Button btnCancel;

        public DatabaseSetupForm()
        {
            InitializeComponent();
            // The combo box lists every RepositoryType value, and data binding selects the first
            // one.
            cboRepositoryType.DataSource = Enum.GetValues(typeof(RepositoryType));
        }

        public string FileName { get { return txtFileName.Text; } }

        /// <summary>
        /// The folder, ending with a separator, so that FilePath + FileName is the database file.
        /// </summary>
        public string FilePath
        {
            get
            {
                string path = txtFilePath.Text;
                // Adds a separator only when one is missing. For example, "C:\data" becomes
                // "C:\data\", and "C:\data\" is returned unchanged.
                return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            }
        }

        public RepositoryType RepositoryType { get { return (RepositoryType)cboRepositoryType.SelectedItem; } }

        public string LiscenseKey { get { return txtLicenseKey.Text; } }

        public string LicenseUser { get { return txtLicenseUser.Text; } }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                // Cancelling the file dialog keeps whatever was typed before.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // One pick fills two boxes: the name without its folder, and the folder without
                // the name.
                txtFileName.Text = Path.GetFileName(dialog.FileName);
                txtFilePath.Text = Path.GetDirectoryName(dialog.FileName);
            }
        }

        private void InitializeComponent()
        {
            this.txtFileName = new TextBox();
            this.txtFilePath = new TextBox();
            this.btnBrowse = new Button();
            this.cboRepositoryType = new ComboBox();
            this.txtLicenseKey = new TextBox();
            this.txtLicenseUser = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            string[] labels = { "Database file", "Folder", "Database type", "Licence key", "User" };
            Control[] inputs = { txtFileName, txtFilePath, cboRepositoryType, txtLicenseKey, txtLicenseUser };
            for (int i = 0; i < labels.Length; i++)
            {
                this.Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                inputs[i].Location = new Point(110, 12 + i * 30);
                inputs[i].Size = new Size(230, 23);
                this.Controls.Add(inputs[i]);
            }
            this.cboRepositoryType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.btnBrowse.Location = new Point(346, 11);
            this.btnBrowse.Size = new Size(30, 23);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(220, 170);
            this.btnOk.Text = "&OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(301, 170);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(388, 205);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DatabaseSetupForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Database Setup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
