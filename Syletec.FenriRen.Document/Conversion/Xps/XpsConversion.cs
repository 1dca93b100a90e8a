/*
 * Handles XPS source files. The list of target types is empty, yet it overrides ConvertToImage,
 * which writes the source XPS content through an XpsDocumentWriter into a package opened at the
 * saving path. Convert passes the saving type to the inherited Convert overload like the other
 * converters.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using Syletec.FenriRen.Document.Types;

namespace Syletec.FenriRen.Document.Conversion.Xps
{
    public class XpsConversion : BaseConversion, IConverter
    {
        private readonly IList<DocumentType> _convertables;

        public XpsConversion()
        {
            // No target types are listed for XPS sources.
            _convertables = new List<DocumentType>();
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

        protected override bool ConvertToImage()
        {

            // Closing the package flushes what was written and releases the file.
            using (XpsDocument document = new XpsDocument(Document.DocumentSavingPath, FileAccess.ReadWrite))
            {
                // The writer targets the package at the saving path; Write then copies the XPS
                // document found at the source path into it.
                XpsDocumentWriter xdw = XpsDocument.CreateXpsDocumentWriter(document);

                xdw.Write(Document.DocumentPath);
            }

            return true;
        }

        #endregion
    }
}
