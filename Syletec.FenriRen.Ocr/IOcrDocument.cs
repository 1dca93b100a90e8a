namespace Syletec.FenriRen.Ocr
{
    /// <summary>
    /// A base interface for all document instances which could be scanned.
    /// </summary>
    public interface IOcrDocument
    {
        /// <summary>
        /// An absolute path to a document to be scanned (image of this document)
        /// </summary>
        string DocumentPath { get; set;}
        /// <summary>
        /// An absolute path to a location when scan result (OCRed document) will
        /// be saved
        /// </summary>
        string DocumentSavingPath { get; set;}
        
        /// <summary>
        /// Specifies the type of result: if scan result should be saved as text or a document with
        /// possibe text formating.
        /// </summary>
        OcrResultType DocumentSavingType { get; set;}
    }
}
