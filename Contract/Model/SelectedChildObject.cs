using System.Collections.Generic;

namespace Contract.Model
{
    /// <summary>
    /// A child joined with its parent's contact details, its documents, and the fields of the
    /// document being edited.
    /// </summary>
    public class SelectedChildObject
    {
        /// <summary>
        /// Null until SetChildDocuments. The list view and icon helpers add nothing while it is
        /// null.
        /// </summary>
        private IList<Document> _documents;

        public string ChildCode { get; set; }
        public string Surname { get; set; }
        public string ForeName { get; set; }
        public string ParentCode { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        /// <summary>
        /// Spelled Postcode here, unlike Node.PostCode.
        /// </summary>
        public string Postcode { get; set; }
        public string MothersName { get; set; }
        public string Fathersname { get; set; }
        public string HomeTelephone { get; set; }
        public string HomeMobile { get; set; }
        public string Email { get; set; }

        /// <summary>
        /// These describe the document being edited and are set apart from the document list below.
        /// </summary>
        public string DocumentRefNumber { get; set; }
        public string DocumentReference { get; set; }
        public string DocumentDate { get; set; }
        public string DateScanned { get; set; }
        public string Memo { get; set; }

        public IList<Document> GetDocuments()
        {
            return _documents;
        }

        /// <summary>
        /// Keeps the caller's list itself, not a copy, so later changes to it show here.
        /// </summary>
        public void SetChildDocuments(IList<Document> documents)
        {
            _documents = documents;
        }
    }
}
