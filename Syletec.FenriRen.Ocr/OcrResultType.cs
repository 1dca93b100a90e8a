namespace Syletec.FenriRen.Ocr
{
    /// <summary>
    /// Specifies the type of result to be used for OCR recognition.
    /// </summary>
    public enum OcrResultType
    {
        /// <summary>
        /// Scan text into plain text.
        /// </summary>
        Text = 0,

        /// <summary>
        /// Scan text into document, with the format of RTF.
        /// </summary>
        Document = 1
    }
}
