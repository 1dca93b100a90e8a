/*
 * Main data contract on top of IUnitOfWork: it reads and searches parents, children, documents,
 * tags, categories and nodes, and it inserts, updates and deletes them. Each search method matches
 * on one field and returns SearchResultObject rows. Dates are passed as strings throughout.
 * Linking a document to a node or a tag is a separate call, InsertDocumentNode or
 * InsertDocumentTag.
 */
using System.Collections.Generic;
using Contract.Model;
using Contract.Repository;

namespace Contract.Service
{
    public interface IServiceModel: IUnitOfWork
    {
        void Test();

        IList<Parent> GetAllParentsAndChilds();

        IList<string> GetAllNodeIdName();

        string GetNodeName(string nodeId);

		IList<string> GetAllTags();

        IList<string> GetAllCategories();

        int CountNode();

        string GetAvailableId();

        SelectedChildObject GetProperty(string childcode);
        /// <summary>
        /// Same as GetProperty, but it also takes a document id.
        /// </summary>
        SelectedChildObject GetPropertyWithSingleDoc(string childcode, string documentid);

        IList<SearchResultObject> SearchByChildcode(string childcode);

        IList<SearchResultObject> SearchByName(string name);

        IList<SearchResultObject> SearchByPostCode(string postcode);

        IList<SearchResultObject> SearchByDocRef(string docref);

        IList<SearchResultObject> SearchByEmail(string email);

        IList<SearchResultObject> SearchByTelephone(string telephone);

        /// <summary>
        /// The default "" is compiled into each call made through this interface, so changing it
        /// means recompiling callers; a call with only a start date passes an empty end.
        /// </summary>
        IList<SearchResultObject> SearchByDocDate(string startdate, string enddate = "");

        /// <summary>
        /// The default works as in SearchByDocDate: a call that omits the end date sends "".
        /// </summary>
        IList<SearchResultObject> SearchByScanDate(string startdate, string enddate = "");

        bool DeleteDocument(string documentid);

        IList<string> GetAll(int key);

        void InsertDocumentNode(string nodeId, Document document);

        IList<string> GetChildcode(string category, string value);

        bool Save(SelectedChildObject child);

        string GetDocumentPath(string documentid);

        void InsertDocumentTag(string tag, string documentId);

        IList<SearchDocumentObject> GetAllNodeDocuments();

		IList<Contract.Repository.SearchTagObject> GetAllChildDocumentTags();

        /// <summary>
        /// All eight fields are strings taken by position, so swapped arguments still compile; keep
        /// this exact order at every call.
        /// </summary>
        void UpdateParent(string parentcode,
                          string mobile,
                          string telephone,
                          string email,
                          string address1,
                          string address2,
                          string address3,
						  string address4);

        void UpdateChild(string childcode, string forename, string surname);

        /// <summary>
        /// Both dates are strings, so their format is not checked by the compiler.
        /// </summary>
        void UpdateDocument(string documentid, string title, string docreference, string memo, string documentDate, string documentScanDate);

        /// <summary>
        /// Because the parameter is ref, the caller must pass an assigned variable, which the
        /// implementation may replace; the bool holds the outcome.
        /// </summary>
        bool UpdateDocumentId(string currentid, string newid, ref System.Exception ex);

        IList<Node> GetAllNodes();

        Node GetNodeWithDocuments(string id);

        Node GetNode(string id);

        IList<Node> GetAllNodesWithDocuments();

        void InsertNode(Node node);

        /// <summary>
        /// Returns an int, while InsertNode returns nothing.
        /// </summary>
        int InsertNodeType(string nodeType);

        bool HasNodeRecord(string nodeId);

        void UpdateNode(Node node);

        void DeleteNode(string id);

        IList<Node> SearchNode(string key);

        IList<DocumentTag> GetAllDocumentTag();
    }
}
