/*
 * Builds a small fixed dialog with an expiry message, a Buy Now button that opens a purchase page
 * through the shell, and a Close button that also answers the Escape key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Template.Forms
{
    /// <summary>
    /// Shown instead of the program when the licence period has ended.
    /// </summary>
    public class TrialEndForm : Form
    {
        private Label messageLabel;
        private Button btnBuyNow;
        private Button btnClose;

        public TrialEndForm()
        {
            InitializeComponent();
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            Contract.Helper.Extensions.OpenWithShell("https://vendor.example/BuyNow/Default.aspx");
        }

        private void InitializeComponent()
        {
            this.messageLabel = new Label();
            this.btnBuyNow = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.messageLabel.Location = new Point(12, 20);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(360, 40);
            this.messageLabel.Text = "Your licence has expired. Please purchase a licence key to continue using FenriRen.";
            this.btnBuyNow.Location = new Point(190, 80);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Text = "&Buy Now";
            this.btnBuyNow.Click += new EventHandler(this.btnBuyNow_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(285, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Click += (s, e) => Close();
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(384, 120);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.btnBuyNow);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TrialEndForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FenriRen";
            this.ResumeLayout(false);
        }
    }
}
