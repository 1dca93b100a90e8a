/*
 * Converts an image file into a PDF, a text file or a Word document. Convert passes the document's
 * requested saving type to the inherited Convert overload, which dispatches to one of the
 * ConvertTo overrides. A PDF is built directly with iTextSharp by placing the image into a new
 * PDF. Text and Word output is produced by an OCR scanner that reads the image and writes the
 * recognised result to the saving path. Document must be set before Convert is called, because
 * every path reads its source and target paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Syletec.FenriRen.Document.Types;
using Syletec.FenriRen.Ocr;

namespace Syletec.FenriRen.Document.Conversion.Image
{
    public class ImageConversion : BaseConversion, IConverter
    {
        /// <summary>
        /// Target types offered for images: PDF, text and Word, fixed when the object is
        /// constructed.
        /// </summary>
        private readonly IList<DocumentType> _convertables;
        /// <summary>
        /// Holds the image from the most recent PDF conversion; it is replaced on each call.
        /// </summary>
        private iTextSharp.text.Image _image;

        public ImageConversion()
        {
            _convertables = new List<DocumentType>
                           {
                               DocumentType.Pdf,
                               DocumentType.Text,
                               DocumentType.Word
                           };
        }

        #region IConvertable Members

        public IDocument Document { get; set; }

        public bool Convert()
        {
            // Throws a NullReferenceException if Document has not been assigned.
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

        protected override bool ConvertToPdf()
        {
            using (var document = new iTextSharp.text.Document())
            {
                //Image field creation
                _image = iTextSharp.text.Image.GetInstance(Document.DocumentPath);

                // FileMode.Create overwrites any existing file at the saving path.
                FileStream outfs = new FileStream(Document.DocumentSavingPath, FileMode.Create);

                //Associate this to the document
                PdfWriter.GetInstance(document, outfs);

                //open the document to write
                document.Open();

                // Adding requires an open document; the PDF is completed when the using block
                // disposes the iTextSharp document.
                document.Add(_image);
            }
            return true;
        }

        protected override bool ConvertToTextFile()
        {
            // Both OCR paths copy the source and target paths and differ only in the requested
            // result type, here plain text.
            IOcrDocument document = new OcrDocument
                                           {
                                               DocumentPath = Document.DocumentPath,
                                               DocumentSavingPath = Document.DocumentSavingPath,
                                               DocumentSavingType = OcrResultType.Text
                                           };

            using (IOcrScanner scanner = new OcrScanner(document))
            {
                // The scanner's result is returned as the conversion result, and the scanner is
                // disposed after Scan returns.
                return scanner.Scan();
            }
        }

        protected override bool ConvertToWord()
        {
            // Same OCR setup as the text path, but asks the scanner for a document result.
            IOcrDocument document = new OcrDocument
            {
                DocumentPath = Document.DocumentPath,
                DocumentSavingPath = Document.DocumentSavingPath,
                DocumentSavingType = OcrResultType.Document
            };

            using (IOcrScanner scanner = new OcrScanner(document))
            {
                return scanner.Scan();
            }
        }

        #endregion
    }
}
