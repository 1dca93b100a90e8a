/*
 * Maps file names to a DocumentType by their extension, and maps each DocumentType both to its
 * conversion class's list of target types and to one extension. The result of
 * IdentifyTypeExtension can be passed to CollectConvertableTypes to learn what a file can be
 * converted into. GetConvertableExtension gives a single extension for a chosen type. The three
 * methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Syletec.FenriRen.Document.Conversion;
using Syletec.FenriRen.Document.Conversion.Image;
using Syletec.FenriRen.Document.Conversion.Pdf;
using Syletec.FenriRen.Document.Conversion.PowerPoint;
using Syletec.FenriRen.Document.Conversion.SpreedSheet;
using Syletec.FenriRen.Document.Conversion.Text;
using Syletec.FenriRen.Document.Conversion.Word;
using Syletec.FenriRen.Document.Conversion.Xps;
namespace Syletec.FenriRen.Document.Types
{
    /// <summary>
    /// Extension methods for identifying and converting the various type of documents
    /// </summary>
    public static class DocumentTypeExtension
    {
        /// <summary>
        /// Able to identify a type of document by its value
        /// </summary>
        public static DocumentType IdentifyTypeExtension(this string document)
        {
            // Word is the fallback, so an unlisted extension, or a name with no extension at all,
            // is reported as Word rather than rejected.
            DocumentType type = DocumentType.Word;
            // Only null or empty input throws here.
            if (string.IsNullOrEmpty(document))
                throw new ArgumentException("Type is not registered in conversion process.");
            // Path.GetExtension keeps the leading dot and takes only the last one, so
            // "report.final.PDF" yields ".PDF".
            var extension = Path.GetExtension(document);
            // Lower-casing makes the match case-insensitive, so ".PDF" becomes ".pdf" and maps to
            // Pdf.
            switch (extension.ToLower())
            {
                case ".txt":
                    type = DocumentType.Text;
                    break;

                case ".docx":
                case ".doc":
                // Rich text is grouped with Word.
                case ".rtf":
                    type = DocumentType.Word;
                    break;

                case ".xls":
                case ".xlsx":
                    type = DocumentType.SpreedSheet;
                    break;

                case ".pptx":
                case ".ppt":
                // Slide show extensions (.pps, .ppsx) count as PowerPoint too.
                case ".ppsx":
                case ".pps":
                    type = DocumentType.PowerPoint;
                    break;

                case ".jpg":
                case ".jpeg":
                case ".png":
                case ".bmp":
                case ".gif":
                case ".tiff":
                    type = DocumentType.Image;
                    break;

                case ".xps":
                    type = DocumentType.Xps;
                    break;

                case ".pdf":
                    type = DocumentType.Pdf;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Collect the list of convertable types available from its type of document 
        /// </summary>
        public static IEnumerable<DocumentType> CollectConvertableTypes(this DocumentType type)
        {
            // Stays null when no case matches, so an undefined enum value yields null rather than
            // an empty sequence.
            IEnumerable<DocumentType> convertableTypes = null;
            // Each case builds a new conversion object only to read its ConvertableTypes.
            IConverter conversion = null;
            switch (type)
            {
                case DocumentType.Image:
                    conversion = new ImageConversion();
                    break;

                case DocumentType.Pdf:
                    conversion = new PdfConversion();
                    break;

                case DocumentType.PowerPoint:
                    conversion = new PowerPointConversion();
                    break;

                case DocumentType.SpreedSheet:
                    conversion = new SpreedSheetConversion();
                    break;

                case DocumentType.Text:
                    conversion = new TextConversion();
                    break;

                case DocumentType.Word:
                    conversion = new WordConversion();
                    break;

                case DocumentType.Xps:
                    conversion = new XpsConversion();
                    break;
            }

            if (conversion != null)
                convertableTypes = ((BaseConversion)conversion).ConvertableTypes;
            return convertableTypes;
        }

        /// <summary>
        /// Picks one extension per type from those IdentifyTypeExtension accepts, for example
        /// ".doc" for Word and ".ppt" for PowerPoint; an undefined enum value returns an empty
        /// string.
        /// </summary>
        public static string GetConvertableExtension(this DocumentType type)
        {
            string result = "";

            switch (type)
            {
                case DocumentType.Image:
                    // Image always maps to JPEG, whatever the format of the source image.
                    result = ".jpg";
                    break;

                case DocumentType.Pdf:
                    result = ".pdf";
                    break;

                case DocumentType.PowerPoint:
                    result = ".ppt";
                    break;

                case DocumentType.SpreedSheet:
                    result = ".xls";
                    break;

                case DocumentType.Text:
                    result = ".txt";
                    break;

                case DocumentType.Word:
                    result = ".doc";
                    break;

                case DocumentType.Xps:
                    result = ".xps";
                    break;
            }

            return result;
        }
    }
}
