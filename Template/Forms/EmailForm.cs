/*
 * Lets the user write and send an e-mail with attachments, acting as the IEmailView for an
 * EmailViewModel that does the sending. The constructor fills the To box, registers each given
 * file as an attachment and asks the view model for the font families. Attachments are kept in two
 * places that must stay in step: the view model's list and the chips in attachmentPanel.
 * AddAttachment and each chip's Closing handler change both together. The message fields are
 * copied into the view model only when Send is clicked, and the result comes back through Success
 * or Failed on the status label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Behavior.ViewModel;
using Contract.Email.View;
using Contract.Email.ViewModel;
using MetroFramework.Controls;
using Template.Forms.Controls;

namespace Template.Forms
{
    /// <summary>
    /// Sends the chosen documents by e-mail: the message fields, the SMTP server and the attachments.
    /// </summary>
    public class EmailForm : MetroFramework.Forms.MetroForm, IEmailView
    {
        private IContainer components = null;
        private TextBox txtFrom;
        private TextBox txtPassword;
        private TextBox txtServer;
        private NumericUpDown numPort;
        private CheckBox chkSsl;
        private TextBox txtTo;
        private TextBox txtCc;
        private TextBox txtBcc;
        private TextBox txtSubject;
        private ComboBox cboFont;
        private TextBox txtBody;
        private FlowLayoutPanel attachmentPanel;
        private MetroButton btnAttach;
        private MetroButton btnSend;
        private MetroLabel lblStatus;

        readonly IEmailViewModel _viewModel;

        public EmailForm(List<string> files, string toAddress)
        {
            // Created before InitializeComponent so the view model already exists when the
            // constructor adds attachments below.
            _viewModel = new EmailViewModel(this);
            InitializeComponent();
            txtTo.Text = toAddress;
            // Each file goes through AddAttachment, so the view model's list and the chips start
            // out matching.
            foreach (var file in files) AddAttachment(file);
            // Runs after InitializeComponent because LoadFonts puts the names into cboFont, which
            // must exist by then.
            _viewModel.LoadFontFamilies();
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
        /// Labels and fields come from parallel arrays, so row i sits at y = 60 + i*30. Port is row
        /// 3 at y 150, which is why chkSsl is placed at (230,150), beside the port box after it is
        /// narrowed to 100 px.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtFrom = new TextBox();
            this.txtPassword = new TextBox();
            this.txtServer = new TextBox();
            this.numPort = new NumericUpDown();
            this.chkSsl = new CheckBox();
            this.txtTo = new TextBox();
            this.txtCc = new TextBox();
            this.txtBcc = new TextBox();
            this.txtSubject = new TextBox();
            this.cboFont = new ComboBox();
            this.txtBody = new TextBox();
            this.attachmentPanel = new FlowLayoutPanel();
            this.btnAttach = new MetroButton();
            this.btnSend = new MetroButton();
            this.lblStatus = new MetroLabel();
            this.SuspendLayout();
            var captions = new[] { "From", "Password", "Server", "Port", "To", "Cc", "Bcc", "Subject", "Font" };
            for (var i = 0; i < captions.Length; i++)
            {
                this.Controls.Add(new MetroLabel { Location = new Point(23, 63 + i * 30), Size = new Size(80, 23), Text = captions[i] });
            }
            var fields = new Control[] { txtFrom, txtPassword, txtServer, numPort, txtTo, txtCc, txtBcc, txtSubject, cboFont };
            var names = new[] { "txtFrom", "txtPassword", "txtServer", "numPort", "txtTo", "txtCc", "txtBcc", "txtSubject", "cboFont" };
            for (var i = 0; i < fields.Length; i++)
            {
                fields[i].Location = new Point(110, 60 + i * 30);
                fields[i].Name = names[i];
                fields[i].Size = new Size(380, 23);
                fields[i].TabIndex = i;
                this.Controls.Add(fields[i]);
            }
            this.txtPassword.UseSystemPasswordChar = true;
            this.numPort.Maximum = 65535;
            this.numPort.Value = 25;
            this.numPort.Size = new Size(100, 23);
            this.chkSsl.Location = new Point(230, 150);
            this.chkSsl.Name = "chkSsl";
            this.chkSsl.Text = "SSL";
            this.cboFont.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFont.SelectedIndexChanged += new EventHandler(this.cboFont_SelectedIndexChanged);
            this.txtBody.Location = new Point(23, 330);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ScrollBars = ScrollBars.Vertical;
            this.txtBody.Size = new Size(574, 160);
            this.txtBody.TabIndex = 9;
            this.attachmentPanel.AutoScroll = true;
            this.attachmentPanel.Location = new Point(23, 496);
            this.attachmentPanel.Name = "attachmentPanel";
            this.attachmentPanel.Size = new Size(574, 64);
            this.btnAttach.Location = new Point(23, 570);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new Size(90, 27);
            this.btnAttach.TabIndex = 10;
            this.btnAttach.Text = "Attach...";
            this.btnAttach.Click += new EventHandler(this.btnAttach_Click);
            this.btnSend.Location = new Point(507, 570);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(90, 27);
            this.btnSend.TabIndex = 11;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.lblStatus.Location = new Point(120, 574);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(380, 23);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 610);
            this.Controls.Add(this.chkSsl);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.attachmentPanel);
            this.Controls.Add(this.btnAttach);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lblStatus);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::Template.Properties.Settings.Default.DefaultFont;
            this.MaximizeBox = false;
            this.Name = "EmailForm";
            this.Resizable = false;
            this.Style = global::Template.Properties.Settings.Default.METRO_FORETHEME;
            this.Text = "Email";
            this.Theme = global::Template.Properties.Settings.Default.METRO_BACKTHEME;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the file as an attachment chip; closing the chip drops it from the message.
        /// </summary>
        private void AddAttachment(string file)
        {
            _viewModel.AddAttachment(file);
            var item = new AttachementItem(file);
            // The handler removes the file by name from the view model, takes the chip off the
            // panel and disposes it. A closed chip leaves nothing behind in either list.
            item.Closing += (sender, e) =>
            {
                _viewModel.RemoveAttachment(item.FileName);
                attachmentPanel.Controls.Remove(item);
                item.Dispose();
            };
            attachmentPanel.Controls.Add(item);
        }

        public void LoadFonts(string[] datasource)
        {
            // Appends to the existing items; nothing clears the list first.
            cboFont.Items.AddRange(datasource);
        }

        public void Success()
        {
            lblStatus.Text = "Email sent.";
        }

        public void Failed(Exception ex)
        {
            lblStatus.Text = ex.Message;
        }

        private void cboFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the family changes and the size is kept. For example, a 9 pt body set to Arial
            // becomes Arial 9 pt.
            txtBody.Font = new Font(cboFont.SelectedItem.ToString(), txtBody.Font.Size);
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = _viewModel.GetFilters(), Multiselect = true })
            {
                // Cancel adds nothing. With Multiselect, every chosen file becomes its own chip.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                foreach (var file in dialog.FileNames) AddAttachment(file);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            _viewModel.From = txtFrom.Text;
            _viewModel.Password = txtPassword.Text;
            _viewModel.Server = txtServer.Text;
            // The box only takes whole numbers from 0 to 65535, so the cast to int never loses a
            // value.
            _viewModel.Port = (int)numPort.Value;
            _viewModel.EnableSSL = chkSsl.Checked;
            _viewModel.To = txtTo.Text;
            _viewModel.Cc = txtCc.Text;
            _viewModel.BCc = txtBcc.Text;
            _viewModel.Subject = txtSubject.Text;
            _viewModel.Body = txtBody.Text;
            // The fields are copied just above, so the view model sends what the boxes hold at the
            // moment of the click.
            _viewModel.SendEmail();
        }
    }
}
