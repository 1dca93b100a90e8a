/*
 * Holds a document ID, a tag ID and the tag's name. The values are set through its properties
 * after the parameterless constructor runs.
 */
namespace Contract.Model
{
    public class DocumentTag
    {
        private string _documentId;
        private string _tagId;
        private string _name;

        public string DocumentID { get { return _documentId; } set { _documentId = value; } }

        public string TagID { get { return _tagId; } set { _tagId = value; } }

        public string Name { get { return _name; } set { _name = value; } }

        public DocumentTag()
        {

        }
    }
}
