using Puma.Net;

namespace Syletec.FenriRen.Ocr
{
	/// <summary>
	/// Plain holder of the three settings a scanner reads; it checks nothing, so null paths or an
	/// undefined result type pass through unchanged.
	/// </summary>
	public class OcrDocument : IOcrDocument
	{
        private string _documentPath;
        private string _documentSavingPath;
        private OcrResultType _documentSavingType;

        public string DocumentPath
        {
            get { return _documentPath; }
            set { _documentPath = value; }
        }

        public string DocumentSavingPath
        {
            get { return _documentSavingPath; }
            set { _documentSavingPath = value; }
        }

        /// <summary>
        /// Specifies the type of result: if scan result should be saved as text or a document with
        /// possibe text formating.
        /// </summary>
        public OcrResultType DocumentSavingType
        {
            get { return _documentSavingType; }
            set { _documentSavingType = value; }
        }
    }
}
