/*
 * Exports an Excel workbook to PDF or XPS through Excel automation. Convert starts an Excel
 * instance, opens the source workbook into a field, and then passes the saving type to the
 * inherited Convert overload, which reaches one of the two export overrides. If an export throws,
 * a dialog offers to open an Office add-in download page and the method reports false. The export
 * methods depend on Convert having opened the workbook first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Syletec.FenriRen.Document.Types;

namespace Syletec.FenriRen.Document.Conversion.SpreedSheet
{
    public class SpreedSheetConversion : BaseConversion, IConverter
    {
        private readonly IList<DocumentType> _convertables;
        /// <summary>
        /// Assigned in Convert and used by both exports; null until Convert has run.
        /// </summary>
        private Workbook _workbook;

        public SpreedSheetConversion()
        {
            _convertables = new List<DocumentType>
                           {
                               DocumentType.Pdf,
                               DocumentType.Xps
                           };
        }

        #region IConvertable Members

        public IDocument Document { get; set; }

        public bool Convert()
        {
            // A new Excel automation instance is started for every conversion.
            var excelApp = new Microsoft.Office.Interop.Excel.Application();
            // Opens with links updated and read-only, so the source file is not changed.
            _workbook = excelApp.Workbooks.Open(Document.DocumentPath, true, true);

            return Convert(Document.DocumentSavingType);
        }

        protected override bool AllowedToConvert()
        {
            return true;
        }

        public override IList<DocumentType> ConvertableTypes
        {
            get { return _convertables; }
        }

        #endregion

        protected override bool ConvertToPdf()
        {
            try
            {
                // Exports the whole workbook to the saving path, with all other export options
                // left at Excel's defaults.
                _workbook.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, Document.DocumentSavingPath);
            }
            catch (Exception)
            {
                // Any exception reaches this prompt, not only a missing add-in.
                DialogResult result =
                    MessageBox.Show(
                        "An Error Occured on Converting file to PDF, the system needs a Microsoft Office Plugin to support this feature.\r\n Do you want to download and install the plugin?",
                        "FenriRen", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (result.Equals(DialogResult.Yes))
                {
                    Process.Start(
                        "http://www.microsoft.com/downloads/en/details.aspx?familyid=4d951911-3e7e-4ae6-b059-a2e79ed87041&amp;displaylang=en");
                }

                // Reports failure whichever button the user chose.
                return false;
            }
            return true;
        }

        protected override bool ConvertToXps()
        {
            try
            {
                // Same call as the PDF export, with XPS as the format.
                _workbook.ExportAsFixedFormat(XlFixedFormatType.xlTypeXPS, Document.DocumentSavingPath);
            }
            catch (Exception)
            {
                DialogResult result =
                    MessageBox.Show(
                        "An Error Occured on Converting file to XPS, the system needs a Microsoft Office Plugin to support this feature.\r\n Do you want to download and install the plugin?",
                        "FenriRen", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (result.Equals(DialogResult.Yes))
                {
                    Process.Start(
                        "http://www.microsoft.com/downloads/en/details.aspx?familyid=4d951911-3e7e-4ae6-b059-a2e79ed87041&amp;displaylang=en");
                }

                // As with PDF, the result is false even after the download page is opened.
                return false;
            }
            return true;
        }
    }
}
