/*
 * Borderless splash window, centred on screen and kept off the taskbar, showing a title and a
 * loading line on a near-black background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Template.Forms
{
    /// <summary>
    /// Splash window shown while the program starts.
    /// </summary>
    public class IntroductionForm : Form
    {
        private Label titleLabel;
        private Label loadingLabel;

        public IntroductionForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.loadingLabel = new Label();
            this.SuspendLayout();
            this.titleLabel.Font = new Font("Segoe UI", 20F);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Location = new Point(20, 40);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(420, 45);
            this.titleLabel.Text = "FenriRen";
            this.loadingLabel.ForeColor = Color.Gainsboro;
            this.loadingLabel.Location = new Point(24, 100);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new Size(420, 20);
            this.loadingLabel.Text = "Document Scanner System - loading...";
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(460, 160);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.loadingLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "IntroductionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FenriRen";
            this.ResumeLayout(false);
        }
    }
}
