/*
 * Docked viewer that shows one document at a time. ChangeDocument clears the previous view and
 * then asks DocumentPreviewLink for a preview path. The preview's extension decides whether a
 * picture box, a read-only text box or a message label is shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZalriNo.DocumentScannerSystem.ScalablePictureBox;
using ZalriNo.DocumentViewerLibrary;

namespace Template.Forms
{
    /// <summary>
    /// The docked viewer of the selected document: pictures in a zoomable picture box, text, and
    /// Word and Excel files through their HTML preview, as text.
    /// </summary>
    public class DefaultDocumentViewForm : DockContent
    {
        private static readonly string[] Pictures = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };
        private static readonly string[] Texts = { ".txt", ".csv", ".xml", ".log", ".html", ".htm" };
        private ScalablePictureBox pictureBox;
        private TextBox textBox;
        private Label messageLabel;

        public DefaultDocumentViewForm()
        {
            InitializeComponent();
        }

        public void ChangeDocument(string path)
        {
            // Clearing first keeps only one view visible and frees the old bitmap.
            CloseCurrentView();
            try
            {
                string preview = DocumentPreviewLink.Preview(path);
                // The view is chosen by the preview's extension, not the document's own. A null
                // preview gives an empty extension and ends in the "No preview" message.
                string extension = Path.GetExtension(preview ?? string.Empty).ToLowerInvariant();
                if (Array.IndexOf(Pictures, extension) >= 0)
                {
                    // The bytes are read up front, so the bitmap does not hold the file itself
                    // open.
                    using (var stream = new MemoryStream(File.ReadAllBytes(preview)))
                        pictureBox.Picture = new Bitmap(stream);
                    pictureBox.Visible = true;
                }
                else if (Array.IndexOf(Texts, extension) >= 0)
                {
                    string text = File.ReadAllText(preview);
                    if (extension.StartsWith(".htm"))
                        text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(text, "<(style|script)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]+>", ""));
                    textBox.Text = text.Trim();
                    textBox.Visible = true;
                }
                else
                    ShowMessage(string.Format("No preview for {0}", Path.GetFileName(path)));
            }
            catch (Exception ex)
            {
                // Any failure while reading or decoding is shown in the pane instead of being
                // thrown.
                ShowMessage(ex.Message);
            }
        }

        public void CloseCurrentView()
        {
            // The picture is detached before it is disposed, so the box never holds a disposed
            // bitmap.
            var picture = pictureBox.Picture;
            pictureBox.Picture = null;
            if (picture != null) picture.Dispose();
            textBox.Text = string.Empty;
            pictureBox.Visible = textBox.Visible = messageLabel.Visible = false;
        }

        private void ShowMessage(string message)
        {
            messageLabel.Text = message;
            messageLabel.Visible = true;
        }

        private void InitializeComponent()
        {
            this.pictureBox = new ScalablePictureBox();
            this.textBox = new TextBox();
            this.messageLabel = new Label();
            this.SuspendLayout();
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Visible = false;
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = ScrollBars.Both;
            this.textBox.Visible = false;
            this.messageLabel.Dock = DockStyle.Fill;
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.messageLabel.Visible = false;
            this.ClientSize = new Size(600, 300);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.messageLabel);
            this.DataBindings.Add(new Binding("Font", Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = Properties.Settings.Default.DefaultFont;
            this.Name = "DefaultDocumentViewForm";
            this.Text = "Document";
            this.ResumeLayout(false);
        }
    }
}
