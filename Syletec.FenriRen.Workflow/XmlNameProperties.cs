/*
 * Element and attribute names of the history XML: a History root holding record elements with
 * date, documentid, filename and action attributes.
 */
namespace Syletec.FenriRen.Workflow
{
    internal class XmlNameProperties
    {
        public const string HeaderElement = "History";

        public const string Node = "record";

        public const string NodeDateAttribute = "date";

        public const string NodeDocumentIdAttribute = "documentid";

        public const string NodeFileNameAttribute = "filename";

        public const string NodeWorkFlowActionAttribute = "action";
    }
}
