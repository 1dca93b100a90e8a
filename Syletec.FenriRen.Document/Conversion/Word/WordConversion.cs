/*
 * Exports a Word document to PDF or XPS through Word automation. Convert starts Word, opens the
 * source document into a field, and passes the saving type to the inherited Convert overload,
 * which reaches one of the two export overrides. A finally block quits Word after the conversion
 * returns or throws. An export failure shows a dialog that offers an Office add-in download page
 * and returns false. The export methods depend on the field that Convert sets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Syletec.FenriRen.Document.Types;

namespace Syletec.FenriRen.Document.Conversion.Word
{
    public class WordConversion : BaseConversion, IConverter
    {
        private readonly IList<DocumentType> _convertables;
        /// <summary>
        /// Set inside Convert before dispatch; the exports read it, and it still refers to a closed
        /// document once Word has quit.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document _document;

        public WordConversion()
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
            // Each conversion uses its own Word instance, which the finally block below quits.
            var app = new Microsoft.Office.Interop.Word.Application();
            try
            {
                // Opens the source read-only and asks for confirmation of the file conversion.
                _document = app.Documents.Open(Document.DocumentPath, true, true);

                // The result is computed before the finally block runs, so the export completes
                // before Word quits.
                return Convert(Document.DocumentSavingType);
            }
            finally
            {
                // Quitting without saving closes the document too, so no Word stays behind.
                object saveChanges = false, missing = Type.Missing;
                ((_Application)app).Quit(ref saveChanges, ref missing, ref missing);
            }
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
            //missing parameter
            object missing = Type.Missing;

            try
            {
                // Exports the whole document for print quality without opening the result; the 1
                // and 1 page bounds apply only to a from-to range, so here they have no effect.
                _document.ExportAsFixedFormat(Document.DocumentSavingPath,
                                              WdExportFormat.wdExportFormatPDF,
                                              false,
                                              WdExportOptimizeFor.wdExportOptimizeForPrint,
                                              WdExportRange.wdExportAllDocument,
                                              1,
                                              1,
                                              WdExportItem.wdExportDocumentContent,
                                              false,
                                              true,
                                              WdExportCreateBookmarks.wdExportCreateNoBookmarks,
                                              true,
                                              true,
                                              false,
                                              ref missing);
            }
            catch (Exception) {
                // Any exception from the export leads to this prompt.
                DialogResult result =
                    MessageBox.Show(
                        "An Error Occured on Converting file to PDF, the system needs a Microsoft Office Plugin to support this feature.\r\n Do you want to download and install the plugin?",
                        "FenriRen", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (result.Equals(DialogResult.Yes))
                {
                    // On Yes, the add-in download page is opened through the shell.
                    Process.Start(
                        "http://www.microsoft.com/downloads/en/details.aspx?familyid=4d951911-3e7e-4ae6-b059-a2e79ed87041&amp;displaylang=en");
                }
                // Failure is reported no matter which button was chosen.
                return false;
            }
            return true;
        }

        protected override bool ConvertToXps()
        {
            //missing parameter
            object missing = Type.Missing;

            try
            {
                // Identical to the PDF export except for the XPS format.
                _document.ExportAsFixedFormat(Document.DocumentSavingPath,
                                              WdExportFormat.wdExportFormatXPS,
                                              false,
                                              WdExportOptimizeFor.wdExportOptimizeForPrint,
                                              WdExportRange.wdExportAllDocument,
                                              1,
                                              1,
                                              WdExportItem.wdExportDocumentContent,
                                              false,
                                              true,
                                              WdExportCreateBookmarks.wdExportCreateNoBookmarks,
                                              true,
                                              true,
                                              false,
                                              ref missing);
            }
            catch (Exception)
            {
                // Same recovery as the PDF path, with the message naming XPS.
                DialogResult result =
                    MessageBox.Show(
                        "An Error Occured on Converting file to XPS, the system needs a Microsoft Office Plugin to support this feature.\r\n Do you want to download and install the plugin?",
                        "FenriRen", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (result.Equals(DialogResult.Yes))
                {
                    Process.Start(
                        "http://www.microsoft.com/downloads/en/details.aspx?familyid=4d951911-3e7e-4ae6-b059-a2e79ed87041&amp;displaylang=en");
                }
                // Returns false even when the download page has been opened.
                return false;
            }

            return true;
        }
    }
}
