/*
 * Chooses a format-specific converter from the source document's type and runs it through the
 * inherited generic ConvertTo. PDF, PowerPoint, spreadsheet, text, Word, XPS and image sources
 * each map to their own converter class. The class also adds a finalizer and Dispose pair around
 * the inherited Dispose(bool).
 */
using System;
using Syletec.FenriRen.Document.Conversion.Image;
using Syletec.FenriRen.Document.Conversion.Pdf;
using Syletec.FenriRen.Document.Conversion.PowerPoint;
using Syletec.FenriRen.Document.Conversion.SpreedSheet;
using Syletec.FenriRen.Document.Conversion.Text;
using Syletec.FenriRen.Document.Conversion.Word;
using Syletec.FenriRen.Document.Conversion.Xps;
using Syletec.FenriRen.Document.Types;

namespace Syletec.FenriRen.Document
{
    public class Converter: BaseConverter, IConverter, IDisposable
    {
        #region IConverter Members

        public IDocument Document { get; set; }

        public Converter(IDocument document)
        {
            Document = document;
        }

        /// <summary>
        /// Only runs if Dispose was skipped; passes false so that no managed cleanup is done during
        /// finalization.
        /// </summary>
        ~Converter()
        {
            Dispose(false);
        }

        public bool Convert()
        {
            // The check runs before the switch, so a missing document fails fast and no converter
            // is built.
            if (Document == null) throw new ArgumentNullException("Document", "Document cannot be null or empty");

            // Stays false for any document type not matched by a case below.
            bool result = false;

            switch (Document.DocumentType)
            {
                case DocumentType.Image:
                    // Each case creates the matching converter type through ConvertTo and returns
                    // its result unchanged.
                    result = ConvertTo<ImageConversion>(Document);
                    break;

                case DocumentType.Pdf:
                    result = ConvertTo<PdfConversion>(Document);
                    break;

                case DocumentType.PowerPoint:
                    result = ConvertTo<PowerPointConversion>(Document);
                    break;

                case DocumentType.SpreedSheet:
                    result = ConvertTo<SpreedSheetConversion>(Document);
                    break;

                case DocumentType.Text:
                    result = ConvertTo<TextConversion>(Document);
                    break;

                case DocumentType.Word:
                    result = ConvertTo<WordConversion>(Document);
                    break;

                case DocumentType.Xps:
                    result = ConvertTo<XpsConversion>(Document);
                    break;
            }

            // For example, a document type outside these seven cases returns false without raising
            // an error.
            return result;
        }

        #endregion

        /// <summary>
        /// Suppresses the finalizer and then performs the full inherited cleanup.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }
    }
}
