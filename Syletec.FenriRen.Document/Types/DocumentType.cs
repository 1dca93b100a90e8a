namespace Syletec.FenriRen.Document.Types
{
    /// <summary>
    /// The kinds of document the converters read and write.
    /// </summary>
    public enum DocumentType
    {
        Image,
        Pdf,
        PowerPoint,
        SpreedSheet,
        Text,
        Word,
        Xps
    }
}
