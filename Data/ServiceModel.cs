/*
 * Reads and writes a database of nodes, documents, parents, children and tags through one
 * repository object chosen when the class is built. Each method builds one or more SQL statements
 * and sends them through the repository's Select, Insert, Update or Delete. Select returns rows as
 * dictionaries of column name to string value. Those rows become model objects through the Cast
 * helpers, by hand, or by a JSON round trip through Newtonsoft.Json that matches column names to
 * property names. Values written into SQL text go through EscapeSql, while the Update and Delete
 * calls pass a parameter dictionary instead. A few statements switch between Top (1) and Top 1, or
 * between 0 and false, by checking whether the repository is one of the two Sql repository
 * classes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Contract;
using Contract.Enum;
using Contract.Helper;
using Contract.Repository;
using Contract.Service;

#endregion

namespace Data
{
    public class ServiceModel : IServiceModel, IUnitOfWork
    {
        #region Private Var

        private bool _disposed;
        /// <summary>
        /// The single data source for every method, set once by a constructor and never replaced.
        /// The two-argument constructor leaves it null when given a RepositoryType that the switch
        /// does not list.
        /// </summary>
        private IRepository _repo;

        #endregion Private Var

        #region Constructors

        /// <summary>
        /// Always builds the Repository class, which is the same one the two-argument constructor
        /// picks for RepositoryType.Access.
        /// </summary>
        public ServiceModel(string connectionString)
        {
            this._repo = new Repository(connectionString);
        }

        public ServiceModel(string connectionString, RepositoryType type)
        {
            this.InitializeRepository(connectionString, type);
        }

        /// <summary>
        /// Initializes with the actual repository.
        /// </summary>
        /// <param name="type"></param>
        private void InitializeRepository(string connectionString, RepositoryType type)
        {
            // Access maps to Repository, and SqlServer and SqlCe map to their classes in Data.Sql.
            // Any other value falls through and leaves _repo null; Dispose tolerates that because
            // it checks for null.
            switch (type)
            {
                case RepositoryType.Access:
                    this._repo = new Repository(connectionString);
                    break;
                case RepositoryType.SqlServer:
                    this._repo = new Data.Sql.SqlRepository(connectionString);
                    break;
                case RepositoryType.SqlCe:
                    this._repo = new Data.Sql.SqlCeRepository(connectionString);
                    break;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~ServiceModel()
        {
            this.Dispose(false);
        }

        #endregion Constructors

        #region IDisposable

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed because the repository has already been released, and the
            // finalizer's Dispose(false) would have nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// _disposed is set only on an explicit Dispose, so a later Dispose call does nothing; the
        /// finalizer path leaves the repository alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
					// The null check covers a repository that was never created by
					// InitializeRepository.
					if(this._repo != null) this._repo.Dispose();
                    this._disposed = true;
                }
            }
        }

        #endregion IDisposable

        #region Public Implementation

        public void SaveChanges()
        {
        }

        /// <summary>
        /// Builds the whole node tree. Roots are rows whose ParentNode is NULL, empty, or the
        /// literal marker $$parent_record$$. Each root gets its descendants from GetChildNodes,
        /// which issues one query per node plus one per type lookup. An empty table or a null
        /// Select result gives an empty list.
        /// </summary>
        public IList<Contract.Model.Node> GetAllNodes()
        {
            List<Contract.Model.Node> nodes = new List<Contract.Model.Node>();
            // The marker is a constant written into the SQL through string.Format. It is not user
            // input, so it is not passed through EscapeSql.
            IList<IDictionary<string, string>> results = this._repo.Select(string.Format("SELECT * FROM tblNodes WHERE [ParentNode] IS NULL or [ParentNode]='' or [ParentNode]='{0}'", "$$parent_record$$"));
            if (results != null)
            {
                foreach (Contract.Model.Node parentNode in results.Select(row => Cast.ToNode(row)))
                {
                    // NodeType arrives as the numeric code stored in tblNodes and is replaced in
                    // place with its description text. For example, "3" becomes the
                    // NodeDescription of type 3, or "" when there is no such row.
                    parentNode.NodeType = this.GetNodeDescription(parentNode.NodeType);
                    parentNode.AddSubNodes(this.GetChildNodes(parentNode.Id));
                    nodes.Add(parentNode);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Builds the same root set as GetAllNodes, but each root and its direct children also
        /// carry their documents. Grandchildren and deeper levels come from GetChildNodes and have
        /// no documents loaded.
        /// </summary>
        public IList<Contract.Model.Node> GetAllNodesWithDocuments()
        {
            List<Contract.Model.Node> nodes = new List<Contract.Model.Node>();
            IList<IDictionary<string, string>> results = this._repo.Select(string.Format("SELECT * FROM tblNodes WHERE [ParentNode] IS NULL or [ParentNode]='' or [ParentNode]='{0}'", "$$parent_record$$"));
            if (results != null)
            {
                foreach (Contract.Model.Node parentNode in results.Select(row => Cast.ToNode(row)))
                {
                    parentNode.NodeType = this.GetNodeDescription(parentNode.NodeType);
                    // parentNode is used only for its Id. The node that is added is a second read
                    // of the same row by GetNodeWithDocuments, which sets its own type description
                    // and document list.
                    Contract.Model.Node node = this.GetNodeWithDocuments(parentNode.Id);
                    node.AddSubNodes(this.GetChildNodesWithDocuments(parentNode.Id));
                    nodes.Add(node);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Writes a full row by position, so the thirteen values must follow tblNodes' column
        /// order. NodeType goes in unquoted through SqlInteger, so a non-numeric type is stored as
        /// NULL. A null ParentNode becomes '', which GetAllNodes then treats as a root.
        /// </summary>
        public void InsertNode(Contract.Model.Node node)
        {
            this._repo.Insert(string.Format("Insert into tblNodes Values ('{0}',{1},'{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}')",
                EscapeSql(node.Id), SqlInteger(node.NodeType.SetDefaultIfNullOrEmpty()), EscapeSql(node.ParentNode ?? ""), EscapeSql(node.Name.SetDefaultIfNullOrEmpty()), EscapeSql(node.Address1.SetDefaultIfNullOrEmpty()),
                EscapeSql(node.Address2.SetDefaultIfNullOrEmpty()), EscapeSql(node.Address3.SetDefaultIfNullOrEmpty()), EscapeSql(node.Address4.SetDefaultIfNullOrEmpty()), EscapeSql(node.PostCode.SetDefaultIfNullOrEmpty()),
                EscapeSql(node.Country.SetDefaultIfNullOrEmpty()), EscapeSql(node.Telephone.SetDefaultIfNullOrEmpty()), EscapeSql(node.Mobile.SetDefaultIfNullOrEmpty()), EscapeSql(node.Email.SetDefaultIfNullOrEmpty())));
        }

        /// <summary>
        /// Returns the numeric code for a node type description and creates the code when the
        /// description is missing. An existing description returns its stored code and inserts
        /// nothing. Otherwise the new code is the highest existing code plus one: with codes up to
        /// 4 it inserts 5, and with an empty table it inserts 0 + 1 = 1.
        /// </summary>
        public int InsertNodeType(string nodeType)
        {
            int nt = 0;
            IList<IDictionary<string, string>> results = this._repo.Select(string.Format("Select NodeType from tblNodeTypes Where NodeDescription='{0}'", EscapeSql(nodeType)));
            if (results != null && results.Count > 0)
            {
                // If the stored code does not parse as an integer, TryParse leaves nt at 0, and 0
                // is returned without any insert.
                int.TryParse(results[0]["NodeType"], out nt);
            }
            else
            {
                // SQL Server and SQL CE get the parenthesised Top (1), while the Access repository
                // gets Top 1. Both read the single highest NodeType.
                string qry = (this._repo.GetType() == typeof(Data.Sql.SqlRepository) || this._repo.GetType() == typeof(Data.Sql.SqlCeRepository)) ? "Select Top (1) NodeType from tblNodeTypes Order by NodeType desc" : "Select Top 1 NodeType from tblNodeTypes Order by NodeType desc";
                results = this._repo.Select(qry);
                // When this Select returns null, nothing is inserted and the method returns 0.
                if (results != null)
                {
                    if (results.Count > 0) int.TryParse(results[0]["NodeType"], out nt);
                    nt++;
                    this._repo.Insert(string.Format("Insert into tblNodeTypes Values ({0},'{1}')", nt, EscapeSql(nodeType)));
                }
            }
            return nt;
        }

        /// <summary>
        /// Returns true when at least one row has this NodeID. A null Select result counts as no
        /// record.
        /// </summary>
        public bool HasNodeRecord(string nodeId)
        {
            IList<IDictionary<string, string>> results = this._repo.Select(string.Format("SELECT * FROM tblNodes WHERE [NodeID]='{0}'", EscapeSql(nodeId)));
            return (results != null && results.Count > 0);
        }

        /// <summary>
        /// Updates only the name, address and contact fields of the row with node.Id; NodeType and
        /// ParentNode keep their stored values. The values travel as parameters, so they are not
        /// passed through EscapeSql.
        /// </summary>
        public void UpdateNode(Contract.Model.Node node)
        {
            this._repo.Update("Update tblNodes Set [NodeName]=@NodeName, [Add1]=@Add1, [Add2]=@Add2, [Add3]=@Add3, [Add4]=@Add4, [Postcode]=@Postcode, [Country]=@Country, [TelNo]=@TelNo, [MobNo]=@MobNo, [Email]=@Email Where [NodeID]=@NodeID", 
                new Dictionary<string, object>()
                {
                    {"@NodeName", node.Name.SetDefaultIfNullOrEmpty()},
                    {"@Add1", node.Address1.SetDefaultIfNullOrEmpty()},
                    {"@Add2", node.Address2.SetDefaultIfNullOrEmpty()},
                    {"@Add3", node.Address3.SetDefaultIfNullOrEmpty()},
                    {"@Add4", node.Address4.SetDefaultIfNullOrEmpty()},
                    {"@Postcode", node.PostCode.SetDefaultIfNullOrEmpty()},
                    {"@Country", node.Country.SetDefaultIfNullOrEmpty()},
                    {"@TelNo", node.Telephone.SetDefaultIfNullOrEmpty()},
                    {"@MobNo", node.Mobile.SetDefaultIfNullOrEmpty()},
                    {"@Email", node.Email.SetDefaultIfNullOrEmpty()},
                    {"@NodeID", node.Id}
                });
        }

        /// <summary>
        /// Removes the node's own row and then its rows in tblDocumentLink, both using one shared
        /// parameter dictionary. Rows of child nodes and the documents themselves in tblDocument
        /// are not touched here.
        /// </summary>
        public void DeleteNode(string id)
        {
            Dictionary<string,object> parameters = new Dictionary<string,object>() { {"@nodeId", id} };
            this._repo.Delete("DELETE FROM tblNodes WHERE [NodeId] = @nodeId", parameters);
            this._repo.Delete("DELETE FROM tblDocumentLink WHERE [NodeID]=@nodeId", parameters);
        }

        /// <summary>
        /// Matches the key as a prefix of name, address lines, postcode, country, telephone or
        /// email; mobile is not searched. Because ParentNode IS NULL is joined with OR, every node
        /// whose ParentNode is NULL is returned whatever the key. Returns null, not an empty list,
        /// when nothing matches. Unlike GetAllNodes, type codes are not turned into descriptions
        /// here.
        /// </summary>
        public IList<Contract.Model.Node> SearchNode(string key)
        {
            // EscapeSql doubles only single quotes, so % and _ in the key keep their LIKE meaning.
            // A key of "A" matches both "Anna" and "Avenue".
            IList<IDictionary<string, string>> results = this._repo.Select(string.Format("SELECT * FROM tblNodes WHERE [ParentNode] IS NULL or [NodeName] like '{0}%' or[Add1] like '{0}%' or [Add2] like '{0}%' or [Add3] like '{0}%' or [Add4] like '{0}%' or [Postcode] like '{0}%' or [Country] like '{0}%' or [TelNo] like '{0}%' or [Email] like '{0}%'", EscapeSql(key)));
            IList<Contract.Model.Node> nodes = null;
            if (results != null && results.Count > 0) nodes = Cast.ToNodes(results);
            return nodes;
        }

        /// <summary>
        /// Loads the direct children of nodeId, each as a fresh read that includes its documents.
        /// Each child's own children come from GetChildNodes without documents, so documents reach
        /// only this first level.
        /// </summary>
        private IList<Contract.Model.Node> GetChildNodesWithDocuments(string nodeId)
        {
            List<Contract.Model.Node> nodes = new List<Contract.Model.Node>();
            IList<IDictionary<string, string>> results = this._repo.Select(string.Format("SELECT * FROM tblNodes WHERE ParentNode='{0}'", EscapeSql(nodeId)));
            if (results != null)
            {
                foreach (Contract.Model.Node subNode in Cast.ToNodes(results))
                {
                    subNode.NodeType = this.GetNodeDescription(subNode.NodeType);
                    Contract.Model.Node node = this.GetNodeWithDocuments(subNode.Id);
                    node.AddSubNodes(this.GetChildNodes(subNode.Id));
                    nodes.Add(node);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Returns the node with its type description but with no documents or sub-nodes, or null
        /// when no row has this id. The id goes to Select as a second argument next to the query
        /// template rather than through EscapeSql.
        /// </summary>
        public Contract.Model.Node GetNode(string id)
        {
            Contract.Model.Node node = null;
            IList<IDictionary<string, string>> results = this._repo.Select("SELECT * FROM tblNodes WHERE [NodeID]='{0}'", id);
            if (results != null && results.Count > 0)
            {
                node = Cast.ToNode(results[0]);
                node.NodeType = this.GetNodeDescription(node.NodeType);
            }
            return node;
        }

        /// <summary>
        /// Does the same lookup as GetNode and then loads the node's documents through
        /// tblDocumentLink, leaving out documents whose [Delete] flag is set. Returns null when the
        /// node is missing, and no document query runs in that case.
        /// </summary>
        public Contract.Model.Node GetNodeWithDocuments(string id)
        {
            Contract.Model.Node node = null;
            IList<IDictionary<string, string>> results = this._repo.Select("SELECT * FROM tblNodes WHERE [NodeID]='{0}'", id);
            if (results != null && results.Count > 0)
            {
                node = Cast.ToNode(results[0]);
                node.NodeType = this.GetNodeDescription(node.NodeType);

                IList<IDictionary<string, string>> documentResult = this._repo.Select(string.Format("SELECT td.* FROM tblDocumentLink tdl Inner Join tblDocument td on td.[Document ID] = tdl.[Document ID] WHERE tdl.NodeID = '{0}' and td.[Delete]=0", EscapeSql(id)));
                if (documentResult != null)
                {
                    // A failure while converting or attaching the documents is only written to
                    // debug output. The node is still returned, without its documents.
                    try
                    {
                        node.SetDocuments(Cast.ToDocuments(documentResult));
                    }
                    catch (Exception e)
                    {
                        Debug.Print(e.Message);
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Recursive: each child queries for its own children, so depth is limited only by the data
        /// and the call stack. A chain of ParentNode values that loops back to an earlier node
        /// would keep recursing.
        /// </summary>
        private IList<Contract.Model.Node> GetChildNodes(string nodeId)
        {
            List<Contract.Model.Node> nodes = new List<Contract.Model.Node>();
            IList<IDictionary<string, string>> results = this._repo.Select(string.Format("SELECT * FROM tblNodes WHERE ParentNode='{0}'", EscapeSql(nodeId)));
            if (results != null)
            {
                foreach (Contract.Model.Node subNode in Cast.ToNodes(results))
                {
                    subNode.NodeType = this.GetNodeDescription(subNode.NodeType);
                    subNode.AddSubNodes(this.GetChildNodes(subNode.Id));
                    nodes.Add(subNode);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Turns a numeric type code into its description. Empty or non-numeric input, a missing
        /// tblNodeTypes row, and a query that throws all give "".
        /// </summary>
        private string GetNodeDescription(string nodeType)
        {
            string retValue = "";
            int nodeTypeNumber;
            if (!string.IsNullOrEmpty(nodeType) && int.TryParse(nodeType, NumberStyles.Integer, CultureInfo.InvariantCulture, out nodeTypeNumber))
            {
                try
                {
                    // The parsed number is formatted again with the invariant culture, so the SQL
                    // gets plain digits; for example, " 7" parses to 7 and is sent as 7.
                    IList<IDictionary<string, string>> results = this._repo.Select(string.Format("SELECT [NodeDescription] FROM tblNodeTypes WHERE [NodeType]={0}", nodeTypeNumber.ToString(CultureInfo.InvariantCulture)));
                    if (results != null && results.Count > 0)
                        retValue = results[0]["NodeDescription"];
                }
                catch (Exception ex)
                {
                    Debug.Print(ex.Message);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside '...' in SQL text: O'Neil becomes
        /// O''Neil. Null stays null, and string.Format prints null as nothing, so '{0}' becomes ''.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Returns the digits of an integer string and the SQL keyword NULL otherwise. For example,
        /// "12" gives 12, while "" or "x" gives NULL. The result is meant to be placed unquoted.
        /// </summary>
        private static string SqlInteger(string value)
        {
            int number;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number.ToString(CultureInfo.InvariantCulture) : "NULL";
        }
        #endregion Public Implementation

        #region Test
        public void Test()
        {
        }

        /// <summary>
        /// Loads all parents sorted by surname, then runs one query per parent to load that
        /// parent's children sorted by surname. Rows are mapped by serialising the dictionaries to
        /// JSON and reading them back, so the model's property names must match the selected column
        /// names.
        /// </summary>
        public IList<Contract.Model.Parent> GetAllParentsAndChilds()
        {
            IList<Contract.Model.Parent> parentsToReturn = new List<Contract.Model.Parent>();
            IList<IDictionary<string,string>> parentsFromDb = this._repo.Select(
                @"Select tp.ParentCode, tp.Surname, tp.MothersName, tp.Fathersname
                                From tblParent tp
                                Order by Surname ASC");

            if (parentsFromDb != null)
            {
                // If the parent Select returns null, the method returns the empty list created
                // above.
                parentsToReturn = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.Parent>>(Newtonsoft.Json.JsonConvert.SerializeObject(parentsFromDb));

                if (parentsToReturn != null)
                {
                    foreach (Contract.Model.Parent parent in parentsToReturn)
                    {
                        // parentsFromDb is reused here to hold child rows. The parent rows are no
                        // longer needed because parentsToReturn already holds them.
                        parentsFromDb = this._repo.Select(
                            @"Select tc.Childcode, tc.Surname, tc.ForeName, tc.ParentCode
                                        From tblChild tc
                                        Where tc.ParentCode = '" + EscapeSql(parent.ParentCode) + "' Order by Surname ASC");

                        if (parentsFromDb != null)
                        {
                            parent.SetChildren(Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.Child>>(Newtonsoft.Json.JsonConvert.SerializeObject(parentsFromDb)));
                        }
                    }
                }
            }

            return parentsToReturn;
        }

        /// <summary>
        /// Returns distinct tag descriptions, leaving out empty and single-space values. Other
        /// whitespace-only values still pass through.
        /// </summary>
        public IList<string> GetAllTags()
        {
            IList<IDictionary<string, string>> results = this._repo.Select("Select Distinct tt.TagDescription From tblTag tt Where tt.TagDescription <> '' and tt.TagDescription <> ' '");
            return results.Select(m => m["TagDescription"]).ToList();
        }

        /// <summary>
        /// Applies the same distinct, non-blank rule as GetAllTags to the Category column of
        /// tblDocument, including documents marked deleted.
        /// </summary>
        public IList<string> GetAllCategories()
        {
            IList<IDictionary<string, string>> results = this._repo.Select("Select Distinct td.Category From tblDocument td Where td.Category <> '' and td.Category <> ' '");
            return results.Select(m => m["Category"]).ToList();
        }

        /// <summary>
        /// Counts the nodes by fetching every NodeID and counting the rows in memory.
        /// </summary>
        public int CountNode()
        {
            IList<IDictionary<string, string>> results = this._repo.Select("SELECT NodeID FROM tblNodes");
            return results.Count;
        }

        /// <summary>
        /// Proposes the next node id as the highest NodeID plus one: with 41 as the top id it
        /// returns "42". With no rows, or a top id that is not an integer, it returns "1". Nothing
        /// is reserved, so the id stays free only until some insert uses it.
        /// </summary>
        public string GetAvailableId()
        {
            int id = 0;
            string query = (this._repo.GetType() == typeof(Data.Sql.SqlRepository) || this._repo.GetType() == typeof(Data.Sql.SqlCeRepository)) ? "SELECT Top (1) NodeID FROM tblNodes ORDER BY NodeID DESC" : "SELECT Top 1 NodeID FROM tblNodes ORDER BY NodeID DESC";
            IList<IDictionary<string, string>> results = this._repo.Select(query);
            if (results != null && results.Count > 0)
                int.TryParse(results[0]["NodeID"], out id);
            id++;
            return id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region Model

        /// <summary>
        /// Loads one child joined to its parent, plus the child's documents that are not marked
        /// deleted. When no child has this code, it returns a new, empty SelectedChildObject rather
        /// than null.
        /// </summary>
        public Contract.Model.SelectedChildObject GetProperty(string childcode)
        {
            Contract.Model.SelectedChildObject childObject = new Contract.Model.SelectedChildObject();

            IList<IDictionary<string, string>> results = this._repo.Select(@"
                    Select 
                    tc.Childcode, tc.Surname, tc.ForeName,
                    tp.ParentCode, tp.Address1, tp.Address2, tp.Address3, tp.Address4,
                    tp.Postcode, tp.MothersName, tp.Fathersname, tp.HomeTelephone, tp.HomeMobile, tp.AddressID, tp.ParentID,
                    tp.Email1, tp.Email2
                    From tblChild tc
                    Inner Join tblParent tp
                    on tp.ParentCode = tc.ParentCode
                    Where ((tc.Childcode)= '" + EscapeSql(childcode) + "')");

            if (results != null && results.Count > 0)
            {
                // The joined row's column names must match SelectedChildObject's property names
                // for the JSON round trip to fill them.
                childObject = Newtonsoft.Json.JsonConvert.DeserializeObject<Contract.Model.SelectedChildObject>(Newtonsoft.Json.JsonConvert.SerializeObject(results[0]));
                // Email takes Email1 when it holds text and Email2 otherwise. When both are empty,
                // Email keeps whatever the deserialised object already holds.
                if (results[0].ContainsKey("Email1") && !string.IsNullOrEmpty(results[0]["Email1"]))
                {
                    childObject.Email = results[0]["Email1"];
                }
                else if (results[0].ContainsKey("Email2") && !string.IsNullOrEmpty(results[0]["Email2"]))
                {
                    childObject.Email = results[0]["Email2"];
                }

                // Documents are found through tblDocumentChild. td.`Document ID` is also selected
                // under the alias DocumentID, which is a column name without a space for the
                // Document model to read.
                results = this._repo.Select(@"
                            Select td.`Document ID` AS DocumentID,
                            td.*
                            From tblDocumentChild tdc
                            Inner Join tblDocument td
                            On (tdc.`Document ID` = td.`Document ID`) 
                            Where  ((tdc.Childcode) = '" + EscapeSql(childcode) + "') and (td.Delete = false)");

                if (results != null && results.Count > 0)
                {
                    childObject.SetChildDocuments(Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.Document>>(Newtonsoft.Json.JsonConvert.SerializeObject(results)));
                }
            }

            return childObject;
        }

        /// <summary>
        /// Loads the same child and parent data as GetProperty, but the document list holds only
        /// the rows for documentid. The document is looked up by id alone with no join to
        /// tblDocumentChild, so it need not be linked to this child.
        /// </summary>
        public Contract.Model.SelectedChildObject GetPropertyWithSingleDoc(string childcode, string documentid)
        {
            Contract.Model.SelectedChildObject childObject = new Contract.Model.SelectedChildObject();

            IList<IDictionary<string, string>> results = this._repo.Select(@"
                    Select 
                    tc.Childcode, tc.Surname, tc.ForeName,
                    tp.ParentCode, tp.Address1, tp.Address2, tp.Address3, tp.Address4,
                    tp.Postcode, tp.MothersName, tp.Fathersname, tp.HomeTelephone, tp.HomeMobile, tp.AddressID, tp.ParentID,
                    tp.Email1, tp.Email2
                    From tblChild tc
                    Inner Join tblParent tp
                    on tp.ParentCode = tc.ParentCode
                    Where ((tc.Childcode)= '" + EscapeSql(childcode) + "')");

            if (results != null && results.Count > 0)
            {
                childObject = Newtonsoft.Json.JsonConvert.DeserializeObject<Contract.Model.SelectedChildObject>(Newtonsoft.Json.JsonConvert.SerializeObject(results[0]));
                if (results[0].ContainsKey("Email1") && !string.IsNullOrEmpty(results[0]["Email1"]))
                {
                    childObject.Email = results[0]["Email1"];
                }
                else if (results[0].ContainsKey("Email2") && !string.IsNullOrEmpty(results[0]["Email2"]))
                {
                    childObject.Email = results[0]["Email2"];
                }

                results = this._repo.Select(@"
                            Select td.`Document ID` AS DocumentID,
                            td.*
                            From tblDocument td
                            Where  ((td.`Document ID`) = '" + EscapeSql(documentid) + "') and (td.Delete = false)");

                if (results != null && results.Count > 0)
                {
                    childObject.SetChildDocuments(Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.Document>>(Newtonsoft.Json.JsonConvert.SerializeObject(results)));
                }
            }

            return childObject;
        }

        /// <summary>
        /// Like the other SearchBy methods, this returns an empty list rather than null for empty
        /// input or no matches, and it leaves out documents marked deleted. Each result row is one
        /// child and document pair, so a child with three documents appears three times.
        /// </summary>
        public IList<Contract.Model.SearchResultObject> SearchByChildcode(string childcode)
        {
            IList<Contract.Model.SearchResultObject> results = new List<Contract.Model.SearchResultObject>();
            if (!string.IsNullOrEmpty(childcode))
            {
                IList<IDictionary<string, string>> matchesFromDb = this._repo.Select(@"
                        Select tc.Surname, tc.name, tc.Childcode, td.`Document ID` as DocumentID, td.*
                        From 
                        (
                            tblChild tc 
                            Inner Join tblDocumentChild tdc
                            on tdc.Childcode = tc.Childcode
                        )
                        Inner Join tblDocument td
                        on td.`Document ID` = tdc.`Document ID`
                        Where ((tc.Childcode) = '" + EscapeSql(childcode) + "') and ((td.Delete) = false)");

                if (matchesFromDb != null && matchesFromDb.Count > 0)
                {
                    results = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.SearchResultObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(matchesFromDb));
                }
            }

            return results;
        }

        /// <summary>
        /// Matches the text anywhere in Surname or name, so "ann" finds both Anna and Joanne,
        /// subject to the database's case rules. The same text is escaped once for each of the two
        /// LIKE terms.
        /// </summary>
        public IList<Contract.Model.SearchResultObject> SearchByName(string name)
        {
            IList<Contract.Model.SearchResultObject> results = new List<Contract.Model.SearchResultObject>();
            if (!string.IsNullOrEmpty(name))
            {
                IList<IDictionary<string, string>> matchesFromDb = this._repo.Select(@"
                        Select tc.Surname, tc.name, tc.Childcode, td.`Document ID` as DocumentID, td.*
                        From 
                        (
                            tblChild tc 
                            Inner Join tblDocumentChild tdc
                            on tdc.Childcode = tc.Childcode
                        )
                        Inner Join tblDocument td
                        on td.`Document ID` = tdc.`Document ID`
                        Where (((tc.Surname) like '%" + EscapeSql(name) + "%') or ((tc.name) like '%" + EscapeSql(name) + "%')) and ((td.Delete) = false)");

                if (matchesFromDb != null && matchesFromDb.Count > 0)
                {
                    results = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.SearchResultObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(matchesFromDb));
                }
            }

            return results;
        }

        /// <summary>
        /// Requires an exact match on the parent's Postcode. The joins go from parent to child,
        /// then to the link table, then to the document.
        /// </summary>
        public IList<Contract.Model.SearchResultObject> SearchByPostCode(string postcode)
        {
            IList<Contract.Model.SearchResultObject> results = new List<Contract.Model.SearchResultObject>();
            if (!string.IsNullOrEmpty(postcode))
            {
                IList<IDictionary<string, string>> matchesFromDb = this._repo.Select(@"
                    Select tc.Surname, tc.name, tc.Childcode, td.`Document ID` as DocumentID, td.*
                    From 
                    (
                        (
                            tblParent tp
                            Inner Join tblChild tc
                            on tc.ParentCode = tp.ParentCode
                        )
                        Inner Join tblDocumentChild tcd
                        on tcd.Childcode = tc.Childcode
                    )
                    Inner Join tblDocument td
                    on td.`Document ID` = tcd.`Document ID`
                    Where ((tp.Postcode) = '" + EscapeSql(postcode) + "') and ((td.Delete) = false)");

                if (matchesFromDb != null && matchesFromDb.Count > 0)
                {
                    results = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.SearchResultObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(matchesFromDb));
                }
            }

            return results;
        }

        /// <summary>
        /// Matches the Document ID column exactly, not the DocumentReference column.
        /// </summary>
        public IList<Contract.Model.SearchResultObject> SearchByDocRef(string docref)
        {
            IList<Contract.Model.SearchResultObject> results = new List<Contract.Model.SearchResultObject>();
            if (!string.IsNullOrEmpty(docref))
            {
                IList<IDictionary<string, string>> matchesFromDb = this._repo.Select(@"Select tc.Surname, tc.name, tc.Childcode, td.`Document ID` as DocumentID, td.*
                    From 
                    (
                        tblDocument td
                        Inner Join tblDocumentChild tdc
                        on tdc.`Document ID` = td.`Document ID`
                    )
                    Inner Join tblChild tc
                    on tc.Childcode = tdc.Childcode
                    Where ((td.`Document ID`) = '" + EscapeSql(docref) + "') and ((td.Delete) = false)");

                if (matchesFromDb != null && matchesFromDb.Count > 0)
                {
                    results = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.SearchResultObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(matchesFromDb));
                }
            }

            return results;
        }

        /// <summary>
        /// Matches the text anywhere in either of the parent's two email columns.
        /// </summary>
        public IList<Contract.Model.SearchResultObject> SearchByEmail(string email)
        {
            IList<Contract.Model.SearchResultObject> results = new List<Contract.Model.SearchResultObject>();
            if (!string.IsNullOrEmpty(email))
            {
                IList<IDictionary<string, string>> matchesFromDb = this._repo.Select(@"Select tc.Surname, tc.name, tc.Childcode, td.`Document ID` as DocumentID, td.*
                    From 
                    (
                        (
                            tblParent tp
                            Inner Join tblChild tc
                            on tc.ParentCode = tp.ParentCode
                        )
                        Inner Join tblDocumentChild tdc
                        on tdc.Childcode = tc.Childcode
                    )
                    Inner Join tblDocument td
                    on td.`Document ID` = tdc.`Document ID`
                    Where (((tp.Email1) like '%" + EscapeSql(email) + "%') or ((tp.Email2) like '%" + EscapeSql(email) + "%')) and ((td.Delete) = false)");

                if (matchesFromDb != null && matchesFromDb.Count > 0)
                {
                    results = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.SearchResultObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(matchesFromDb));
                }
            }

            return results;
        }

        /// <summary>
        /// Requires an exact match against HomeTelephone, FathersPhone or MothersPhone. HomeMobile
        /// is not searched.
        /// </summary>
        public IList<Contract.Model.SearchResultObject> SearchByTelephone(string telephone)
        {
            IList<Contract.Model.SearchResultObject> results = new List<Contract.Model.SearchResultObject>();
            if (!string.IsNullOrEmpty(telephone))
            {
                IList<IDictionary<string, string>> matchesFromDb = this._repo.Select(@"Select tc.Surname, tc.name, tc.Childcode, td.`Document ID` as DocumentID, td.*
                    From 
                    (
                        (
                            tblParent tp
                            Inner Join tblChild tc
                            on tc.ParentCode = tp.ParentCode
                        )
                        Inner Join tblDocumentChild tdc
                        on tdc.Childcode = tc.Childcode
                    )
                    Inner Join tblDocument td
                    on td.`Document ID` = tdc.`Document ID`
                    Where (((tp.HomeTelephone) = '" + EscapeSql(telephone) + "') or ((tp.FathersPhone) = '" + EscapeSql(telephone) + "') or ((tp.MothersPhone) = '" + EscapeSql(telephone) + "')) and ((td.Delete) = false)");

                if (matchesFromDb != null && matchesFromDb.Count > 0)
                {
                    results = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.SearchResultObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(matchesFromDb));
                }
            }

            return results;
        }

        /// <summary>
        /// The dates are compared as text. With the default empty enddate, only the start date is
        /// searched.
        /// </summary>
        public IList<Contract.Model.SearchResultObject> SearchByDocDate(string startdate, string enddate="")
        {
            // Results include both bounds and are ordered by DocumentDate ascending. An empty
            // startdate returns an empty list even when an enddate is given.
            IList<Contract.Model.SearchResultObject> results = new List<Contract.Model.SearchResultObject>();
            if (string.IsNullOrEmpty(enddate)) enddate = startdate;
            if (!string.IsNullOrEmpty(startdate))
            {
                IList<IDictionary<string, string>> matchesFromDb = this._repo.Select(@"Select tc.Surname, tc.name, tc.Childcode, td.`Document ID` as DocumentID, td.*
                    From 
                    (
                        tblDocument td
                        Inner join tblDocumentChild tdc
                        on tdc.`Document ID` = td.`Document ID`
                    )
                    Inner Join tblChild tc
                    on tc.Childcode = tdc.Childcode
                    Where ((td.DocumentDate) >= '" + EscapeSql(startdate) + "') and ((td.DocumentDate) <= '" + EscapeSql(enddate) + "') and ((td.Delete) = false) Order by td.DocumentDate ASC");

                if (matchesFromDb != null && matchesFromDb.Count > 0)
                {
                    results = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.SearchResultObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(matchesFromDb));
                }
            }

            return results;
        }

        /// <summary>
        /// Works like SearchByDocDate but on DateScanned. An empty enddate takes the value of
        /// startdate, both bounds are inclusive text comparisons, and results come back in
        /// ascending scan-date order.
        /// </summary>
        public IList<Contract.Model.SearchResultObject> SearchByScanDate(string startdate, string enddate = "")
        {
            IList<Contract.Model.SearchResultObject> results = new List<Contract.Model.SearchResultObject>();
            if (string.IsNullOrEmpty(enddate)) enddate = startdate;
            if (!string.IsNullOrEmpty(startdate))
            {
                IList<IDictionary<string, string>> matchesFromDb = this._repo.Select(@"Select tc.Surname, tc.name, tc.Childcode, td.`Document ID` as DocumentID, td.*
                    From 
                    (
                        tblDocument td
                        Inner join tblDocumentChild tdc
                        on tdc.`Document ID` = td.`Document ID`
                    )
                    Inner Join tblChild tc
                    on tc.Childcode = tdc.Childcode
                    Where ((td.DateScanned) >= '" + EscapeSql(startdate) + "') and ((td.DateScanned) <= '" + EscapeSql(enddate) + "') and ((td.Delete) = false) Order by td.DateScanned ASC");

                if (matchesFromDb != null && matchesFromDb.Count > 0)
                {
                    results = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<Contract.Model.SearchResultObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(matchesFromDb));
                }
            }

            return results;
        }

        public bool DeleteDocument(string documentid)
        {
            // This is a soft delete; the row stays and is hidden by the [Delete] filters. The
            // result tells whether a row was marked.
            return this._repo.Update("Update tblDocument Set [Delete]=@delete Where [Document ID]=@documentid",
                new Dictionary<string, object>()
                {
                    {"@delete", true},
                    {"@documentid", documentid}
                });
        }
        
        /// <summary>
        /// Returns the lookup values for one search field chosen by key: 0 child codes, 1 names, 2
        /// postcodes, 3 document ids, 4 emails, 5 home telephones, 6 document dates, 7 scan dates.
        /// An unlisted key returns an empty list. Empty values are dropped, and duplicates are
        /// kept.
        /// </summary>
        public IList<string> GetAll(int key)
        {
            IList<IDictionary<string, string>> results = null;
            List<string> returnedList = new List<string>();
            string indexkey = string.Empty;

            switch (key)
            {
                case 0: // Childcode
                    results = this._repo.Select("Select Childcode From tblChild");
                    indexkey = "Childcode";
                    break;
                case 1: // Name
                    results = this._repo.Select("Select Surname, ForeName From tblChild");
                    // Names are composed here and returned early: "Smith, Anna" when both parts
                    // exist, the single part when one is missing, and nothing when both are empty.
                    // GetChildcode splits this same format back apart.
                    if (results != null && results.Count > 0)
                    {
                        foreach (var row in results)
                        {
                            // The cast requires the repository to return rows of the concrete type
                            // Dictionary<string, string>, not only IDictionary.
                            var values = (Dictionary<string, string>) row;
                            if (!string.IsNullOrEmpty(values["Surname"]) && !string.IsNullOrEmpty(values["ForeName"]))
                            {
                                returnedList.Add(values["Surname"] + ", " + values["ForeName"]);
                            }
                            else if (!string.IsNullOrEmpty(values["Surname"]) && string.IsNullOrEmpty(values["ForeName"]))
                            {
                                returnedList.Add(values["Surname"]);
                            }
                            else if (string.IsNullOrEmpty(values["Surname"]) && !string.IsNullOrEmpty(values["ForeName"]))
                            {
                                returnedList.Add(values["ForeName"]);
                            }
                        }

                        return returnedList;
                    }
                    break;
                case 2: // Post code
                    results = this._repo.Select("Select Postcode From tblParent");
                    indexkey = "Postcode";
                    break;
                case 3: // Document-Reference-Code
                    results = this._repo.Select("Select `Document ID` From tblDocument");
                    indexkey = "Document ID";
                    break;
                case 4: // Email
                    results = this._repo.Select("Select Email1, Email2 From tblParent");
                    // Gives one entry per parent: Email1 when it is set, otherwise Email2. A
                    // parent's Email2 is not listed when Email1 is present.
                    if (results != null && results.Count > 0)
                    {
                        foreach (var row in results)
                        {
                            var values = (Dictionary<string, string>) row;
                            if (!string.IsNullOrEmpty(values["Email1"]))
                            {
                                returnedList.Add(values["Email1"]);
                            }
                            else if (!string.IsNullOrEmpty(values["Email2"]))
                            {
                                returnedList.Add(values["Email2"]);
                            }
                        }

                        return returnedList;
                    }
                    break;
                case 5: // Telephone
                    results = this._repo.Select("Select HomeTelephone From tblParent");
                    indexkey = "HomeTelephone";
                    break;
                case 6: // Dateofdocument
                    results = this._repo.Select("Select DocumentDate From tblDocument");
                    indexkey = "DocumentDate";
                    break;
                case 7: // Dateofscan
                    results = this._repo.Select("Select DateScanned From tblDocument");
                    indexkey = "DateScanned";
                    break;
            }

            // For the single-column cases, indexkey names the column to read. Case 1 or case 4
            // with no rows also reaches this point, but then results is empty and nothing is
            // added.
            if (results != null && results.Count > 0)
            {
                returnedList.AddRange(results.Cast<Dictionary<string, string>>().Where(item => !string.IsNullOrEmpty(item[indexkey])).Select(item => item[indexkey]));
            }

            return returnedList;
        }

        /// <summary>
        /// Writes the link row before the document row, both by position. The flag literal is 0 for
        /// the Sql repositories and false for Access. If the second insert fails, the link row has
        /// already been written.
        /// </summary>
        public void InsertDocumentNode(string nodeId, Contract.Model.Document document)
        {
            this._repo.Insert(string.Format("Insert into tblDocumentLink Values ('{0}','{1}',{2})", EscapeSql(document.DocumentID), EscapeSql(nodeId), (this._repo.GetType() == typeof(Data.Sql.SqlRepository) || this._repo.GetType() == typeof(Data.Sql.SqlCeRepository)) ? "0" : "false"));
            // The values go in the order id, title, scan date, document date, reference, category,
            // file path and comments, followed by two flag literals. They must match tblDocument's
            // column order.
            this._repo.Insert(String.Format("Insert into tblDocument Values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}',{8},{9})", EscapeSql(document.DocumentID), EscapeSql(document.Title), EscapeSql(document.DateScanned), EscapeSql(document.DocumentDate), EscapeSql(document.DocumentReference), EscapeSql(document.Category), EscapeSql(document.FilePath), EscapeSql(document.Comments), (this._repo.GetType() == typeof(Data.Sql.SqlRepository) || this._repo.GetType() == typeof(Data.Sql.SqlCeRepository)) ? "0" : "false", (this._repo.GetType() == typeof(Data.Sql.SqlRepository) || this._repo.GetType() == typeof(Data.Sql.SqlCeRepository)) ? "0" : "false"));
        }

        /// <summary>
        /// Finds child codes for a value taken from a GetAll list, with category naming the field.
        /// Only Name, Post code, Email, Telephone and Document reference code are handled. Returns
        /// null, not an empty list, when nothing matches.
        /// </summary>
        public IList<string> GetChildcode(string category, string value)
        {
            List<string> returnedList = null;
            string query = string.Empty;

            switch (category)
            {
                case "Name":
                    // This expects the "Surname, ForeName" format built by GetAll; a value with no
                    // comma is a surname listed alone, whose forename is empty.
                    string nameValue = value.Split(",".ToCharArray())[0];
                    // For example, "Smith, Anna" gives surname "Smith" and forename "Anna". Only
                    // the first two comma-separated pieces are used, so "A, B, C" gives forename
                    // "B".
                    string foreNameValue = value.Contains(",") ? value.Split(",".ToCharArray())[1].TrimStart(' ') : string.Empty;
                    query = string.Format("Select Childcode From tblChild Where ForeName = '{1}' and Surname = '{0}'", EscapeSql(nameValue), EscapeSql(foreNameValue));
                    break;
                case "Post code":
                    query = string.Format(@"
                                        Select tc.Childcode
                                        From 
                                            tblParent tp
                                            Inner Join tblChild tc
                                            on tc.ParentCode = tp.ParentCode
                                        Where tp.Postcode = '{0}'", EscapeSql(value));
                    break;
                case "Email":
                    query = string.Format(@"
                                        Select tc.Childcode
                                        From 
                                            tblParent tp
                                            Inner Join tblChild tc
                                            on tc.ParentCode = tp.ParentCode
                                        Where tp.Email1 = '{0}' or tp.Email2 = '{0}'", EscapeSql(value));
                    break;
                case "Telephone":
                    query = string.Format(@"
                                        Select tc.Childcode
                                        From 
                                            tblParent tp
                                            Inner Join tblChild tc
                                            on tc.ParentCode = tp.ParentCode
                                        Where tp.HomeTelephone = '{0}'", EscapeSql(value));
                    break;
                case "Document reference code":
                    // Each query here must return a column named Childcode, because the rows below
                    // are read by that key.
                    query = string.Format(@"
                                        Select tdc.Childcode
                                        From 
                                            tblDocumentChild tdc
                                        Where tdc.`Document ID` = '{0}'", EscapeSql(value));
                    break;
            }

            IList<System.Collections.Generic.IDictionary<string, string>> results = this._repo.Select(query);
            if (results != null && results.Count > 0)
            {
                returnedList = results.Select(row => row["Childcode"]).ToList();
            }

            return returnedList;
        }

        public bool Save(Contract.Model.SelectedChildObject child)
        {
            return false;
        }

        /// <summary>
        /// Returns the stored FilePath for a document id whether or not the document is marked
        /// deleted, or an empty string when there is no such row.
        /// </summary>
        public string GetDocumentPath(string documentid)
        {
            string path = string.Empty;
            
            IList<System.Collections.Generic.IDictionary<string, string>> results = this._repo.Select("Select FilePath From tblDocument Where [Document ID]='" + EscapeSql(documentid) + "'");
            if (results != null && results.Count > 0)
                if(results[0].ContainsKey("FilePath"))
                    path = results[0]["FilePath"];
            
            return path;
        }

        /// <summary>
        /// Each entry reads like "Main (Id #: 7)", and entries are sorted by node name. Returns
        /// null rather than an empty list when tblNodes has no rows.
        /// </summary>
        public IList<string> GetAllNodeIdName()
        {
            List<string> idNameList = null;
            IList<System.Collections.Generic.IDictionary<string, string>> results = this._repo.Select("SELECT tn.NodeID, tn.NodeName FROM tblNodes tn ORDER BY tn.NodeName ASC");
            
            if (results != null && results.Count > 0)
                idNameList = results.Select(x => string.Format("{0} (Id #: {1})", x["NodeName"], x["NodeID"])).ToList();
            
            return idNameList;
        }

        /// <summary>
        /// Uses the same "Name (Id #: id)" format as GetAllNodeIdName for one node, and returns ""
        /// when the id has no row.
        /// </summary>
        public string GetNodeName(string nodeId)
        {
            string idName = "";
            IList<System.Collections.Generic.IDictionary<string, string>> results = this._repo.Select(string.Format("SELECT tn.NodeID, tn.NodeName FROM tblNodes tn WHERE tn.NodeID='{0}' ORDER BY tn.NodeName ASC", EscapeSql(nodeId)));

            if (results != null && results.Count > 0)
                idName = results.Select(x => string.Format("{0} (Id #: {1})", x["NodeName"], x["NodeID"])).FirstOrDefault();

            return idName;
        }

        /// <summary>
        /// Reuses the TagID of a tag with the same description, or creates a new tag, and then
        /// links the tag to the document. No check is made for an existing link, so linking the
        /// same pair twice inserts two rows unless the table refuses them.
        /// </summary>
        public void InsertDocumentTag(string tag, string documentId)
        {
            IList<IDictionary<string, string>> results = this._repo.Select("Select Distinct TagID From tblTag Where TagDescription = '" + EscapeSql(tag) + "'");

            string tagId;
            if (results.Count <= 0)
            {
                // The new tag id is built from the local time: 24-hour hour, minute, day, month,
                // year, fractional seconds, then seconds. Two tags created in the same
                // ten-thousandth of a second can get the same id.
                tagId = DateTime.Now.ToString("HHmmddMMyyyyffffss");
                this._repo.Insert(string.Format("Insert into tblTag Values ('{0}','{1}')", tagId, EscapeSql(tag)));
            }
            else
            {
                tagId = results[0]["TagID"];
            }

            // The tag id is written without EscapeSql. It comes either from the timestamp format
            // above or from the stored TagID.
            this._repo.Insert(string.Format("Insert into tblDocumentTag Values ('{0}','{1}')", EscapeSql(documentId), tagId));
        }

        /// <summary>
        /// Returns one row for each node and document pair linked through tblDocumentLink, leaving
        /// out documents marked deleted. The aliases set the column names handed to
        /// Cast.ToSearchObjects. Returns null when there are no rows.
        /// </summary>
        public IList<Contract.Model.SearchDocumentObject> GetAllNodeDocuments()
        {
            IList<Contract.Model.SearchDocumentObject> searchObjects = null;
            
            IList<System.Collections.Generic.IDictionary<string, string>> results = this._repo.Select(@"
                                                        Select tn.[NodeID] as Id, tn.[NodeName] as Name,
                                                        tn.[Email] as EmailAddress, tn.[Postcode] as PostCode, tn.[MobNo] as Mobile,
                                                        td.[Document ID] as DocumentId, td.[Title] as DocumentTitle, td.[FilePath] as DocumentFilePath, td.[Category], td.[DateScanned] as DocumentScanDate, td.[DocumentDate] as DocumentDate
                                                        From
                                                        (
                                                            tblDocument td
                                                            Inner Join tblDocumentLink tdl
                                                            on tdl.[Document ID]=td.[Document ID]
                                                        )
                                                        Inner Join tblNodes tn
                                                        on tn.NodeID=tdl.NodeID
                                                        Where td.[Delete]=0");
            //add the records to a list
            if (results != null && results.Count > 0)
            {
                searchObjects = Cast.ToSearchObjects(results);
            }

            return searchObjects;
        }

        /// <summary>
        /// Returns one row for each document and tag pair, for documents not marked deleted, mapped
        /// onto SearchTagObject by the JSON round trip. Returns null when there are none.
        /// </summary>
        public IList<Contract.Repository.SearchTagObject> GetAllChildDocumentTags()
        {
            List<Contract.Repository.SearchTagObject> searchTags = null;
            IList<IDictionary<string, string>> results = this._repo.Select(@"
                                                        Select td.[Document ID] as DocumentID, tt.[TagID] as TagId, tt.[TagDescription]
                                                        From
                                                        (
                                                            (
                                                                tblDocument td
                                                                Inner Join tblDocumentTag tdt
                                                                on tdt.[DocumentID] = td.[Document ID]
                                                            )
                                                            Inner Join tblTag tt
                                                            on tt.[TagID] = tdt.[TagID]
                                                        )
                                                        Where td.[Delete] = 0");

            if (results != null && results.Count > 0)
            {
                searchTags = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Contract.Repository.SearchTagObject>>(Newtonsoft.Json.JsonConvert.SerializeObject(results));
            }

            return searchTags;
        }

        /// <summary>
        /// Overwrites every listed contact and address field of the parent, writing the single
        /// email into both Email1 and Email2. Arguments go to the repository as they are, with no
        /// defaulting.
        /// </summary>
        public void UpdateParent(string parentcode, string mobile, string telephone, string email, string address1, string address2, string address3, string address4)
        {
            this._repo.Update(@"
                                Update tblParent tp
                                Set 
                                    tp.HomeMobile = @mobile,
                                    tp.HomeTelephone = @telephone, 
                                    tp.Email1 = @email,
                                    tp.Email2 = @email,
                                    tp.Address1 = @address1, 
                                    tp.Address2 = @address2, 
                                    tp.Address3 = @address3, 
                                    tp.Address4 = @address4
                                Where tp.ParentCode = @parentcode", 
                        new Dictionary<string, object>() 
                                { 
                                    {"@mobile", mobile}, 
                                    {"@telephone", telephone}, 
                                    {"@email", email},
                                    {"@address1", address1}, 
                                    {"@address2", address2}, 
                                    {"@address3", address3}, 
                                    {"@address4", address4},
                                    {"@parentcode", parentcode}
                                });
        }

        public void UpdateChild(string childcode, string forename, string surname)
        {
            // The parameter named @nodeId carries the child code.
            this._repo.Update(@"
                            Update tblChild tc
                            Set 
                                tc.ForeName = @name,
                                tc.Surname = @surname
                            Where tc.Childcode = @nodeId", 
                            new Dictionary<string, object>() 
                            { 
                                { "@name", forename }, 
                                { "@surname", surname }, 
                                { "@nodeId", childcode } 
                            });
        }

        /// <summary>
        /// Updates the editable fields of one document by id. Category, file path and the flag
        /// columns are left unchanged.
        /// </summary>
        public void UpdateDocument(string documentid, string title, string docreference, string memo, string documentDate, string documentScanDate)
        {
            this._repo.Update(@"Update tblDocument td Set 
                                td.Title = @title, 
                                td.DocumentReference = @docreference,
                                td.Comments = @memo, 
                                td.DateScanned = @scandate,
                                td.DocumentDate = @documentDate
                                Where td.[Document ID] = @documentid", 
                            new Dictionary<string, object>() 
                                { 
                                    { "@title", title }, 
                                    { "@docreference", docreference }, 
                                    { "@memo", memo },
                                    { "@scandate", documentScanDate },
                                    { "@documentDate", documentDate },
                                    { "@documentid", documentid } 
                                });
        }

        /// <summary>
        /// Failures are reported through ex and a false return. ex is left untouched when the
        /// update succeeds.
        /// </summary>
        public bool UpdateDocumentId(string currentid, string newid, ref Exception ex)
        {
            // First checks that currentid exists, then that newid is free; each check reads the
            // full id list again. For example, renaming "A" to "B" when "B" already exists sets ex
            // to an ArgumentException and returns false with nothing changed.
            bool retVal = false;

            if (this.DocumentIdExist(currentid))
            {
                if (!this.DocumentIdExist(newid))
                {
                    retVal = this.UpdateDocEntitiesId(currentid, newid, ref ex);
                }
                else
                {
                    ex = new ArgumentException("Document Id is already taken, try a new one instead.");
                }
            }
            else
            {
                ex = new EntryPointNotFoundException("Document Id does not exists");
            }

            return retVal;
        }

        private bool UpdateDocEntitiesId(string current, string newid, ref Exception ex)
        {
            // The four tables are updated one after another with no transaction, so a failure
            // part-way leaves some tables on the new id and others on the old one; it is
            // reported through ex.
            try
            {
                this.UpdateTblDocumentId(current, newid);
                this.UpdateTblDocumentChild(current, newid);
                this.UpdateTblDocumentTag(current, newid);
                this.UpdateTblDocumentLink(current, newid);
            }
            catch (Exception e)
            {
                ex = e;
                return false;
            }

            return true;
        }

        private void UpdateTblDocumentId(string current, string newid)
        {
            this._repo.Update(@"
                            Update tblDocument td
                            Set 
                                td.`Document ID` = @newid
                            Where td.`Document ID` = @current",
                            new Dictionary<string, object>() 
                            { 
                                { "@newid", newid }, 
                                { "@current", current } 
                            });
        }

        /// <summary>
        /// tblDocumentChild names its column `Document ID` with a space, while tblDocumentTag below
        /// uses DocumentID without one.
        /// </summary>
        private void UpdateTblDocumentChild(string current, string newid)
        {
            this._repo.Update(@"
                            Update tblDocumentChild tdc
                            Set 
                                tdc.`Document ID` = @newid
                            Where tdc.`Document ID` = @current",
                            new Dictionary<string, object>() 
                            { 
                                { "@newid", newid }, 
                                { "@current", current } 
                            });
        }

        private void UpdateTblDocumentLink(string current, string newid)
        {
            this._repo.Update("Update tblDocumentLink Set [Document ID] = @newid Where [Document ID] = @current",
                            new Dictionary<string, object>() { { "@newid", newid }, { "@current", current } });
        }

        private void UpdateTblDocumentTag(string current, string newid)
        {
            this._repo.Update(@"
                            Update tblDocumentTag tdc
                            Set 
                                tdc.DocumentID = @newid
                            Where tdc.DocumentID = @current",
                            new Dictionary<string, object>() 
                            { 
                                { "@newid", newid }, 
                                { "@current", current } 
                            });
        }

        /// <summary>
        /// Compares with List.Contains, so the match is exact and case-sensitive: "doc1" does not
        /// find "DOC1", even where the database would treat them as equal.
        /// </summary>
        private bool DocumentIdExist(string documentId)
        {
            IList<string> results = this.GetAllDocumentId();
            if (results != null)
               return results.Contains(documentId);
           return false;
        }

        /// <summary>
        /// Reads every distinct document id, including ids of documents marked deleted, so a
        /// deleted document's id still counts as taken.
        /// </summary>
        private IList<string> GetAllDocumentId()
        {
            IList<IDictionary<string, string>> results = this._repo.Select("Select Distinct td.[Document ID] From tblDocument td");
            return results.Select(m => m["Document ID"]).ToList();
        }

        /// <summary>
        /// Returns every tag link with its tag description in Name, including links to documents
        /// marked deleted.
        /// </summary>
        public IList<Contract.Model.DocumentTag> GetAllDocumentTag()
        {
            IList<IDictionary<string, string>> results = this._repo.Select("Select tdt.[DocumentID], tdt.[TagID], tt.[TagDescription] as Name From tblDocumentTag tdt Inner Join tblTag tt on tt.[TagID] = tdt.[TagID]");
            return results.Select(x => new Contract.Model.DocumentTag { DocumentID = x["DocumentID"], Name = x["Name"], TagID = x["TagID"] }).ToList();
        }
        #endregion Model
    }
}
