using Syletec.FenriRen.Document.Types;

namespace Syletec.FenriRen.Document
{
    /// <summary>
    /// A source file and the file and type it is to be converted to.
    /// </summary>
    public interface IDocument
    {
        string DocumentPath { get; set; }
        DocumentType DocumentType { get; set; }
        string DocumentSavingPath { get; set; }
        DocumentType DocumentSavingType { get; set; }
    }
}
