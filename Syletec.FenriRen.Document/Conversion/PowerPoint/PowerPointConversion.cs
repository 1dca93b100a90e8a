/*
 * Exports a PowerPoint presentation to PDF or XPS through PowerPoint automation. Convert starts a
 * PowerPoint instance, opens the source presentation into a field, and then hands the saving type
 * to the inherited Convert overload, which reaches ConvertToPdf or ConvertToXps. Both exports call
 * ExportAsFixedFormat with identical settings and differ only in the format. Any export failure
 * shows a dialog offering to open a download page for an Office add-in and reports false. Because
 * the export methods read the field, they rely on Convert having opened the presentation first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Syletec.FenriRen.Document.Types;
using Application = Microsoft.Office.Interop.PowerPoint.Application;

namespace Syletec.FenriRen.Document.Conversion.PowerPoint
{
    public class PowerPointConversion: BaseConversion, IConverter
    {
        /// <summary>
        /// Target types: PDF and XPS.
        /// </summary>
        private readonly IList<DocumentType> _convertables;
        /// <summary>
        /// Set by Convert and read by both export methods; it is null until Convert has run.
        /// </summary>
        private Presentation _presentation;

        public PowerPointConversion()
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
            // Each call starts a new PowerPoint automation instance.
            var app = new Microsoft.Office.Interop.PowerPoint.Application();
            // Opens the source path not read-only, as a titled presentation, with a window.
            _presentation = app.Presentations.Open(Document.DocumentPath, MsoTriState.msoFalse, MsoTriState.msoFalse,
                                                   MsoTriState.msoTrue);

            // Dispatch happens only after the presentation is open, since the export overrides use
            // it.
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
                // Exports every slide as slides for screen quality, without frames or hidden
                // slides; the remaining arguments use no named slide show and the listed flags for
                // properties, rights and font handling.
                _presentation.ExportAsFixedFormat(Document.DocumentSavingPath,
                                              PpFixedFormatType.ppFixedFormatTypePDF,
                                              PpFixedFormatIntent.ppFixedFormatIntentScreen,
                                              MsoTriState.msoFalse,
                                              PpPrintHandoutOrder.ppPrintHandoutVerticalFirst,
                                              PpPrintOutputType.ppPrintOutputSlides,
                                              MsoTriState.msoFalse,
                                              null,
                                              PpPrintRangeType.ppPrintAll,
                                              string.Empty,
                                              false,
                                              true,
                                              true,
                                              true,
                                              false);
            }
            catch (Exception)
            {
                // Any exception, whatever its cause, leads to this prompt to install the Office
                // add-in.
                DialogResult result =
                    MessageBox.Show(
                        "An Error Occured on Converting file to PDF, the system needs a Microsoft Office Plugin to support this feature.\r\n Do you want to download and install the plugin?",
                        "FenriRen", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (result.Equals(DialogResult.Yes))
                {
                    // On Yes, the shell opens the add-in download page; on No nothing else
                    // happens.
                    Process.Start(
                        "http://www.microsoft.com/downloads/en/details.aspx?familyid=4d951911-3e7e-4ae6-b059-a2e79ed87041&amp;displaylang=en");
                }
                // False is returned in both cases, so the caller sees a failed conversion even if
                // the user starts the download.
                return false;
            }

            return true;
        }

        protected override bool ConvertToXps()
        {
            try
            {
                // Same settings as the PDF export; only the format type is XPS.
                _presentation.ExportAsFixedFormat(Document.DocumentSavingPath,
                                              PpFixedFormatType.ppFixedFormatTypeXPS,
                                              PpFixedFormatIntent.ppFixedFormatIntentScreen,
                                              MsoTriState.msoFalse,
                                              PpPrintHandoutOrder.ppPrintHandoutVerticalFirst,
                                              PpPrintOutputType.ppPrintOutputSlides,
                                              MsoTriState.msoFalse,
                                              null,
                                              PpPrintRangeType.ppPrintAll,
                                              string.Empty,
                                              false,
                                              true,
                                              true,
                                              true,
                                              false);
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
                // Reports failure whether or not the download page was opened.
                return false;
            }

            return true;
        }

    }
}
