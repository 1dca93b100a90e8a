using System;
using System.IO;

namespace Syletec.FenriRen.Ocr
{
    /// <summary>
    /// Recognises the text of one image into DocumentSavingPath, as plain text or as a formatted
    /// document.
    /// </summary>
    public class OcrScanner : BaseOcrScanner, IOcrScanner
    {
        private bool _initialized;

        public OcrScanner(IOcrDocument document) : base(document)
        {
        }

        public bool Scan()
        {
            try
            {
                InitializeOcr();
                _initialized = true;
                ScanCore();
                return File.Exists(Document.DocumentSavingPath);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            if (_initialized) Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
