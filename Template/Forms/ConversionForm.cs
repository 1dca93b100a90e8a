/*
 * Converts one document of a node to another type and saves the result into the node's document
 * folder. File must be set first, because it fills the list of target types and is what enables
 * Convert. Convert builds a converter request from the source path and its identified type, plus
 * the chosen type and output path, runs it, and reports success or failure in lblResult without
 * closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Contract.Helper;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Syletec.FenriRen.Document;
using Syletec.FenriRen.Document.Types;

namespace Template.Forms
{
    /// <summary>
    /// Converts one document of a node to a type its converter offers; the result is saved next
    /// to it in the node's folder, named with the target type's extension.
    /// </summary>
    public class ConversionForm : MetroForm
    {
        private IContainer components = null;
        private MetroLabel lblFile;
        private MetroComboBox cBoxType;
        private MetroButton btnConvert;
        private MetroLabel lblResult;

        private readonly Contract.Model.Document _document;
        private readonly string _nodeId;
        private string _file;

        public ConversionForm(Contract.Model.Document document, string nodeId)
        {
            _document = document;
            _nodeId = nodeId;
            InitializeComponent();
        }

        /// <summary>
        /// The full path of the document; setting it shows it and lists the types it converts to.
        /// </summary>
        public string File
        {
            get { return _file; }
            set
            {
                _file = value;
                lblFile.Text = value;
                cBoxType.Items.Clear();
                // The target types depend only on the file's extension. If none come back, the
                // list stays empty and Convert is disabled.
                var types = value.IdentifyTypeExtension().CollectConvertableTypes();
                if (types != null)
                    foreach (var type in types) cBoxType.Items.Add(type);
                // The first type is preselected, so an enabled Convert button always has a
                // selection.
                if (cBoxType.Items.Count > 0) cBoxType.SelectedIndex = 0;
                btnConvert.Enabled = cBoxType.Items.Count > 0;
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            var type = (DocumentType)cBoxType.SelectedItem;
            // The output name is _document.FilePath with its extension swapped for the target's,
            // placed under the node's document path. For example, "scan.pdf" with a ".docx" target
            // becomes "<folder>\scan.docx".
            string output = string.Format(@"{0}\{1}", _nodeId.GetDocumentPath(),
                Path.ChangeExtension(_document.FilePath, type.GetConvertableExtension()));
            try
            {
                // The source type is identified again from _file's extension, not taken from the
                // list.
                bool converted = new Converter(new Syletec.FenriRen.Document.Document
                                                   {
                                                       DocumentPath = _file,
                                                       DocumentType = _file.IdentifyTypeExtension(),
                                                       DocumentSavingPath = output,
                                                       DocumentSavingType = type
                                                   }).Convert();
                // A false return and an exception both end up as a message here, so the user can
                // pick another type and retry.
                lblResult.Text = converted ? "Saved as " + output : "The document could not be converted.";
            }
            catch (Exception ex)
            {
                lblResult.Text = "The document could not be converted: " + ex.Message;
            }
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
            this.lblFile = new MetroLabel();
            this.cBoxType = new MetroComboBox();
            this.btnConvert = new MetroButton();
            this.lblResult = new MetroLabel();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.Location = new Point(23, 70);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(454, 38);
            this.lblFile.Style = MetroColorStyle.Blue;
            this.lblFile.TabIndex = 0;
            this.lblFile.Theme = MetroThemeStyle.Dark;
            // 
            // cBoxType
            // 
            this.cBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxType.FormattingEnabled = true;
            this.cBoxType.ItemHeight = 23;
            this.cBoxType.Location = new Point(23, 115);
            this.cBoxType.Name = "cBoxType";
            this.cBoxType.Size = new Size(335, 29);
            this.cBoxType.Style = MetroColorStyle.Black;
            this.cBoxType.TabIndex = 1;
            this.cBoxType.Theme = MetroThemeStyle.Dark;
            this.cBoxType.UseSelectable = true;
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new Point(377, 115);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new Size(100, 29);
            this.btnConvert.Style = MetroColorStyle.Blue;
            this.btnConvert.TabIndex = 2;
            this.btnConvert.Text = "&Convert";
            this.btnConvert.Theme = MetroThemeStyle.Dark;
            this.btnConvert.UseSelectable = true;
            this.btnConvert.Click += new EventHandler(this.btnConvert_Click);
            // 
            // lblResult
            // 
            this.lblResult.Location = new Point(23, 155);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(454, 38);
            this.lblResult.Style = MetroColorStyle.Blue;
            this.lblResult.TabIndex = 3;
            this.lblResult.Theme = MetroThemeStyle.Dark;
            // 
            // ConversionForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 210);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.cBoxType);
            this.Controls.Add(this.lblFile);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::Template.Properties.Settings.Default.DefaultFont;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConversionForm";
            this.Resizable = false;
            this.ShadowType = MetroFormShadowType.None;
            this.Style = global::Template.Properties.Settings.Default.METRO_FORETHEME;
            this.Text = "Convert Document";
            this.Theme = global::Template.Properties.Settings.Default.METRO_BACKTHEME;
            this.ResumeLayout(false);
        }
    }
}
