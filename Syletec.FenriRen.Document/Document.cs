/*
 * Holds a source path and type alongside a saving path and type, with no validation or behavior.
 */
using Syletec.FenriRen.Document.Types;
namespace Syletec.FenriRen.Document
{
    public class Document : IDocument
    {
        public string DocumentPath { get; set; }
        public DocumentType DocumentType { get; set; }
        public string DocumentSavingPath { get; set; }
        public DocumentType DocumentSavingType { get; set; }
    }
}
