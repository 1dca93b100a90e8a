/*
 * Shows an attachment as a removable chip: the label gets only the file name, the tooltip the full
 * path, and the width follows the label on load. Clicking X raises Closing with this control as
 * sender, and removing the chip is left to subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Template.Forms.Controls
{
    public class AttachementItem : UserControl
    {
        public event EventHandler Closing;
        /// <summary>
        /// Read only in OnLoad, so set it before the control loads.
        /// </summary>
        public string FileName;

        private MetroFramework.Controls.MetroButton btnCloseAttachement;
        private Label lblFileName;
        private ToolTip fileNameToolTip;
        private IContainer components = null;

        public AttachementItem()
        {
            InitializeComponent();
        }

        public AttachementItem(string fileName) : this()
        {
            FileName = fileName;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblFileName.Text = System.IO.Path.GetFileName(FileName);
            fileNameToolTip.SetToolTip(lblFileName, FileName);
            // Adds 35 pixels of room for the right-anchored close button, so a 100-pixel label
            // gives a 135-by-27 control.
            ChangeSize(lblFileName.Size.Width + 35);
        }

        private void ChangeSize(int width)
        {
            Size = new Size(width, 27);
        }
        private void btnCloseAttachement_Click(object sender, EventArgs e)
        {
            // The local copy makes the null check and the call use the same delegate.
            EventHandler handler = Closing;
            if (handler != null)
                handler(this, EventArgs.Empty);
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
            components = new Container();
            btnCloseAttachement = new MetroFramework.Controls.MetroButton();
            lblFileName = new Label();
            fileNameToolTip = new ToolTip(components);
            SuspendLayout();
            // 
            // btnCloseAttachement
            // 
            btnCloseAttachement.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            btnCloseAttachement.BackColor = Color.Gainsboro;
            btnCloseAttachement.Location = new Point(15, 1);
            btnCloseAttachement.Name = "btnCloseAttachement";
            btnCloseAttachement.Size = new Size(21, 24);
            btnCloseAttachement.TabIndex = 0;
            btnCloseAttachement.Text = "X";
            btnCloseAttachement.UseSelectable = true;
            btnCloseAttachement.Click += new EventHandler(btnCloseAttachement_Click);
            // 
            // lblFileName
            // 
            lblFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblFileName.AutoSize = true;
            lblFileName.Location = new Point(3, 3);
            lblFileName.Name = "lblFileName";
            lblFileName.Size = new Size(0, 13);
            lblFileName.TabIndex = 1;
            lblFileName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // AttachementItem
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Gainsboro;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(lblFileName);
            Controls.Add(btnCloseAttachement);
            Name = "AttachementItem";
            Size = new Size(38, 30);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
