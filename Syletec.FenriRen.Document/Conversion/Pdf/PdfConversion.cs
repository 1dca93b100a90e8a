/*
 * Declares PDF source files but offers no target types, so its ConvertableTypes list is empty. It
 * adds the finalizer and Dispose pair around the inherited Dispose(bool).
 */
using System;
using System.Collections.Generic;
using Syletec.FenriRen.Document.Types;

namespace Syletec.FenriRen.Document.Conversion.Pdf
{
    public class PdfConversion : BaseConversion, IConverter
    {
        private readonly IList<DocumentType> _convertables;

        public PdfConversion()
        {
            _convertables = new List<DocumentType>();
        }

        /// <summary>
        /// Runs only when Dispose was not called; passes false so the inherited cleanup releases no
        /// managed state.
        /// </summary>
        ~PdfConversion()
        {
            Dispose(false);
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

        /// <summary>
        /// Suppresses finalization first and then runs the inherited cleanup with managed disposal
        /// enabled.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }
    }
}
