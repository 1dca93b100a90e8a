/*
 * Converts a plain text file into a PDF with iTextSharp by reading every line of the source and
 * adding each line as its own paragraph. Convert passes the saving type to the inherited Convert
 * overload, and PDF is the only listed target.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Syletec.FenriRen.Document.Types;

namespace Syletec.FenriRen.Document.Conversion.Text
{
    public class TextConversion: BaseConversion, IConverter
    {
        private IList<DocumentType> _convertables;

        public TextConversion()
        {
            _convertables = new List<DocumentType>
                                {
                                    DocumentType.Pdf
                                };
        }

        #region IConvertable Members

        public IDocument Document { get; set; }

        public bool Convert()
        {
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
            // The document is created outside the using block; only the output stream is disposed
            // by it.
            var document = new iTextSharp.text.Document();
            using(var stream = File.Create(Document.DocumentSavingPath))
            {
                // The writer is bound before Open so that the added paragraphs are written to the
                // stream.
                PdfWriter.GetInstance(document, stream);
                document.Open();
                // Reads the whole file into memory at once; an empty line still becomes its own
                // empty paragraph.
                var lines = File.ReadAllLines(Document.DocumentPath).ToList();
                lines.ForEach(line=>document.Add(new Paragraph(line)));             
                // Closed inside the using block so the PDF is finished while the stream is still
                // open.
                document.Close();
            }
            
            return true;
        }
    }

}
