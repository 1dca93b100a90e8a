using System.Collections.Generic;
using System.IO;
using Contract.Helper;
using Contract.Xml;

namespace Contract.Model
{
    /// <summary>
    /// A row of tblNodes with its sub-nodes and documents, plus the fields of the document last
    /// selected in the browser.
    /// </summary>
    public class Node
    {
        private IList<Node> _subNodes;
        private IList<Document> _documents;

        public string Id { get; set; }
        public string NodeType { get; set; }
        public string ParentNode { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string Mobile { get; set; }

        public string DocumentReference { get; set; }
        public string DocumentReferenceNumber { get; set; }
        public string DateScanned { get; set; }
        public string DocumentDate { get; set; }
        public string Memo { get; set; }
        public string Category { get; set; }

        public void AddSubNodes(IList<Node> nodes)
        {
            _subNodes = nodes;
        }

        public IList<Node> GetSubNodes()
        {
            return _subNodes;
        }

        public bool HasSubNodes()
        {
            return _subNodes != null && _subNodes.Count > 0;
        }

        public void SetDocuments(IList<Document> documents)
        {
            _documents = documents;
        }

        public IList<Document> GetDocuments()
        {
            return _documents;
        }

        /// <summary>
        /// The file name of the image Xml\NodeImages.xml gives this node, which is the key the tree's
        /// image list holds it under; empty when the node has none.
        /// </summary>
        public string GetImageKey()
        {
            string xmlPath = string.Format("{0}\\{1}", Extensions.GetCurrentDirectory(), "Xml\\NodeImages.xml");
            if (!File.Exists(xmlPath)) return string.Empty;
            return Path.GetFileName(((IXmlService)new XmlService(xmlPath)).GetImageLocation(Id));
        }
    }
}
