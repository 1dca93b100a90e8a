/*
 * Displays a caller-supplied image in a borderless, maximized, topmost dark window at 92% opacity,
 * inside a ScalablePictureBox stretched to the window edges, with a Close button pinned top-right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace Template
{
    public class PreviewForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ZalriNo.DocumentScannerSystem.ScalablePictureBox.ScalablePictureBox scalablePictureBox;
        private MetroButton btnClose;

        public PreviewForm(Image image)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the picture box; before that call the
            // field is null.
            this.scalablePictureBox.Picture = image;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.scalablePictureBox = new ZalriNo.DocumentScannerSystem.ScalablePictureBox.ScalablePictureBox();
            this.btnClose = new MetroButton();
            this.SuspendLayout();
            // 
            // scalablePictureBox
            // 
            this.scalablePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.scalablePictureBox.BackColor = Color.FromArgb(17, 17, 17);
            this.scalablePictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.scalablePictureBox.Location = new Point(6, 48);
            this.scalablePictureBox.Name = "scalablePictureBox";
            this.scalablePictureBox.Padding = new Padding(6);
            this.scalablePictureBox.Size = new Size(679, 365);
            this.scalablePictureBox.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(589, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 30);
            this.btnClose.Style = MetroColorStyle.Blue;
            this.btnClose.TabIndex = 116;
            this.btnClose.Text = "&Close";
            this.btnClose.Theme = MetroThemeStyle.Dark;
            this.btnClose.UseSelectable = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // PreviewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(45, 45, 48);
            this.ClientSize = new Size(691, 425);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.scalablePictureBox);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PreviewForm";
            this.Opacity = 0.92D;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PreviewForm";
            this.TopMost = true;
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
