using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Behavior;
using Contract.Enum;
using Contract.Helper;
using Contract.Model;
using Contract.Service;
using Microsoft.Win32;
using MySqlConnector;
using Xunit;

namespace FenriRen.Tests
{
    /// <summary>
    /// The data jobs through ServiceBehavior as the program joins it, against the local MariaDB.
    /// Each test makes rows of its own (random node ids, GUID-based codes), as others share the database.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// The schema file beside the test binaries; DatabaseLocation is later compared with this
        /// exact string.
        /// </summary>
        private static readonly string Schema = Path.Combine(Extensions.GetCurrentDirectory(), "Database", "FenriRen.sql");
        /// <summary>
        /// Built once for the class. Registration and LoadDatabase run on first use, and every test
        /// instance shares the service.
        /// </summary>
        private static readonly Lazy<ServiceBehavior> Program = new Lazy<ServiceBehavior>(() =>
        {
            ObjectFactory.Instance.Register<IServiceContract, ServiceBehavior>();
            var service = ObjectFactory.Instance.Resolve<IServiceContract>();
            service.LoadDatabase(Schema, RepositoryType.Access);
            return (ServiceBehavior)service;
        });

        private readonly ServiceBehavior _service = Program.Value;
        private readonly string _key = Guid.NewGuid().ToString("N");
        /// <summary>
        /// The range is 1,000,000,000 plus the GUID's first four bytes modulo 1,000,000,000, so
        /// 1,000,000,000 to 1,999,999,999. The +1 child id stays below int.MaxValue. A first word
        /// of 3,000,000,123 gives 1,000,000,123.
        /// </summary>
        private readonly int _nodeId = 1000000000 + (int)(BitConverter.ToUInt32(Guid.NewGuid().ToByteArray(), 0) % 1000000000);

        private static void Execute(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(Extensions.Configuration("CONNECTION_STRING")))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private string[] Ids(IList<SearchResultObject> results)
        {
            // Results from other tests' rows are dropped: only ids ending in this test's key
            // count.
            return results.Select(r => r.DocumentID).Where(id => id.EndsWith(_key)).ToArray();
        }

        [Fact]
        public void NodesAreSavedShownAsATreeSearchedUpdatedAndDeleted()
        {
            string root = _nodeId.ToString(), sub = (_nodeId + 1).ToString();
            _service.InsertNode(new Node { Id = root, NodeType = "2", Name = "Root", PostCode = _key });
            _service.InsertNode(new Node { Id = sub, NodeType = "3", ParentNode = root, Name = "Sub" });
            // The next free id lies above the highest id just inserted.
            Assert.True(int.Parse(_service.GetAvailableId()) > _nodeId + 1);

            Node tree = _service.GetAllNodes().Single(n => n.Id == root);
            // Node types are stored as numbers and come back by name: 2 as Customer, 3 as
            // Supplier.
            Assert.Equal("Customer", tree.NodeType);
            Assert.Equal("Supplier", tree.GetSubNodes().Single().NodeType);
            // Only the root carries the key, as its post code, so the child must not be found.
            var found = _service.SearchNode(_key).Select(n => n.Id).ToList();
            Assert.Contains(root, found);
            Assert.DoesNotContain(sub, found);

            tree.Name = "Renamed";
            _service.UpdateNode(tree);
            Assert.Equal("Renamed", _service.GetNode(root).Name);
            // Inserting the same node type twice returns the first id rather than a new one.
            int type = _service.InsertNodeType(_key);
            Assert.Equal(type, _service.InsertNodeType(_key));

            // Both nodes are deleted, so the shared database keeps nothing from this test.
            _service.DeleteNode(root);
            _service.DeleteNode(sub);
            Assert.False(_service.HasNodeRecord(root));
        }

        [Fact]
        public void DocumentsAreFiledTaggedListedRenamedAndDeleted()
        {
            string node = _nodeId.ToString(), doc = "D" + _key, renamed = "R" + _key;
            _service.InsertNode(new Node { Id = node, Name = "Docs" });
            _service.InsertDocumentNode(node, new Document { DocumentID = doc, Title = "Letter", Category = "C" + _key, FilePath = "a.pdf" });
            _service.InsertDocumentTag("T" + _key, doc);

            Assert.Equal("Letter", _service.GetNodeWithDocuments(node).GetDocuments().Single().Title);
            Assert.Contains("T" + _key, _service.GetAllTags());
            Assert.Contains("C" + _key, _service.GetAllCategories());
            Assert.Equal("C" + _key, _service.GetAllNodeDocuments().Single(d => d.DocumentId == doc).Category);
            Assert.Equal("T" + _key, _service.GetAllChildDocumentTags().Single(t => t.DocumentID == doc).TagDescription);

            Exception error = null;
            // The rename carries the document's tag over to the new id.
            Assert.True(_service.UpdateDocumentId(doc, renamed, ref error));
            Assert.Equal(renamed, _service.GetNodeWithDocuments(node).GetDocuments().Single().DocumentID);
            Assert.Equal("T" + _key, _service.GetAllDocumentTag().Single(t => t.DocumentID == renamed).Name);
            // The old id no longer exists, so the rename returns false and sets error to
            // EntryPointNotFoundException.
            Assert.False(_service.UpdateDocumentId(doc, renamed, ref error));
            Assert.IsType<EntryPointNotFoundException>(error);

            _service.DeleteDocument(renamed);
            Assert.Empty(_service.GetNodeWithDocuments(node).GetDocuments());
            // A null from GetAllNodeDocuments counts as no documents left.
            Assert.DoesNotContain(_service.GetAllNodeDocuments() ?? new SearchDocumentObject[0], d => d.DocumentId == renamed);
            _service.DeleteNode(node);
        }

        /// <summary>
        /// A parent and child (inserted directly, as the program only reads them) with one kept
        /// and one deleted document; returns the child code.
        /// </summary>
        private string InsertChild()
        {
            string child = "C" + _key, parent = "P" + _key;
            Execute("INSERT INTO tblParent (ParentCode, Surname, Postcode, HomeTelephone, Email1) VALUES (@p0, @p1, @p2, @p3, @p4)",
                parent, "S" + _key, "PC" + _key, "T" + _key, _key + "@example.com");
            Execute("INSERT INTO tblChild (Childcode, ParentCode, Surname, ForeName) VALUES (@p0, @p1, @p2, @p3)", child, parent, "S" + _key, "F" + _key);
            foreach (string doc in new[] { "K" + _key, "X" + _key })
            {
                // Both documents get a link row to the child. Their dates are what the date
                // searches below look for.
                _service.InsertDocumentNode(_nodeId.ToString(), new Document { DocumentID = doc, Title = doc, DocumentDate = "2001-02-03", DateScanned = "2001-02-04" });
                Execute("INSERT INTO tblDocumentChild (Childcode, `Document ID`) VALUES (@p0, @p1)", child, doc);
            }
            // With X deleted, K is the only document any child search may return.
            _service.DeleteDocument("X" + _key);
            return child;
        }

        [Fact]
        public void ChildSearchesFindTheKeptDocument()
        {
            string child = InsertChild(), kept = "K" + _key;
            Assert.Equal(new[] { kept }, Ids(_service.SearchByChildcode(child)));
            Assert.Equal(new[] { kept }, Ids(_service.SearchByName("S" + _key)));
            Assert.Equal(new[] { kept }, Ids(_service.SearchByName("F" + _key)));
            Assert.Equal(new[] { kept }, Ids(_service.SearchByPostCode("PC" + _key)));
            Assert.Equal(new[] { kept }, Ids(_service.SearchByDocRef(kept)));
            // Part of the address is enough: the key alone finds the e-mail.
            Assert.Equal(new[] { kept }, Ids(_service.SearchByEmail(_key)));
            Assert.Equal(new[] { kept }, Ids(_service.SearchByTelephone("T" + _key)));
            // A range with equal ends finds the same document as the single-date search.
            Assert.Equal(new[] { kept }, Ids(_service.SearchByDocDate("2001-02-03", "2001-02-03")));
            Assert.Equal(new[] { kept }, Ids(_service.SearchByScanDate("2001-02-04", "2001-02-04")));
            Assert.Equal(new[] { kept }, Ids(_service.SearchByDocDate("2001-02-03")));
            Assert.Equal(new[] { kept }, Ids(_service.SearchByScanDate("2001-02-04")));

            // After UpdateChild, the name N plus the key finds the same document.
            _service.UpdateChild(child, "N" + _key, "S" + _key);
            Assert.Equal(new[] { kept }, Ids(_service.SearchByName("N" + _key)));
        }

        [Fact]
        public void ChildPropertiesListsAndCodesComeFromItsRows()
        {
            string child = InsertChild();
            SelectedChildObject property = _service.GetProperty(child);
            Assert.Equal("F" + _key, property.ForeName);
            Assert.Equal(_key + "@example.com", property.Email);
            Assert.Equal("K" + _key, property.GetDocuments().Single().DocumentID);

            // GetAll lists one column per index: 0 child code, 1 "Surname, ForeName", 2 post code,
            // 3 document id, 4 e-mail, 5 telephone, 6 document date, 7 scan date.
            Assert.Contains(child, _service.GetAll(0));
            Assert.Contains("S" + _key + ", F" + _key, _service.GetAll(1));
            Assert.Contains("PC" + _key, _service.GetAll(2));
            Assert.Contains("K" + _key, _service.GetAll(3));
            Assert.Contains(_key + "@example.com", _service.GetAll(4));
            Assert.Contains("T" + _key, _service.GetAll(5));
            Assert.Contains("2001-02-03", _service.GetAll(6));
            Assert.Contains("2001-02-04", _service.GetAll(7));

            // GetChildcode takes a category label and a value in the form GetAll gives it, such as
            // "Surname, ForeName" for a name.
            Assert.Equal(new[] { child }, _service.GetChildcode("Name", "S" + _key + ", F" + _key));
            Assert.Equal(new[] { child }, _service.GetChildcode("Post code", "PC" + _key));
            Assert.Equal(new[] { child }, _service.GetChildcode("Email", _key + "@example.com"));
            Assert.Equal(new[] { child }, _service.GetChildcode("Telephone", "T" + _key));
            Assert.Equal(new[] { child }, _service.GetChildcode("Document reference code", "K" + _key));

            // This child has an empty forename and its own code as surname. Its name is listed as
            // the surname alone, with no ", ".
            Execute("INSERT INTO tblChild (Childcode, ParentCode, Surname, ForeName) VALUES (@p0, @p1, @p0, '')", "O" + _key, "P" + _key);
            Assert.Contains("O" + _key, _service.GetAll(1));
            Assert.Equal(new[] { "O" + _key }, _service.GetChildcode("Name", "O" + _key));
        }

        [Fact]
        public void ContractCreatesServicesLoadsRegistryAndKeepsTheDatabasePath()
        {
            // On a new ServiceBehavior the registry service does not exist yet, so LoadRegistry
            // throws.
            Assert.Throws<ArgumentNullException>(() => new ServiceBehavior().LoadRegistry());
            Assert.True(_service.CreateService(typeof(IDocumentService)));
            // A second CreateService for the same type returns false.
            Assert.False(_service.CreateService(typeof(IDocumentService)));
            Assert.True(_service.CreateService(typeof(IRegistryService)));
            _service.LoadRegistry();
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(Extensions.Configuration("REGISTRY_PATH")));

            Assert.Equal(Schema, _service.DatabaseLocation);
            // A missing file throws and leaves DatabaseLocation at the schema already loaded.
            Assert.Throws<FileNotFoundException>(() => _service.LoadDatabase(Schema + ".missing", RepositoryType.Access));
            Assert.Equal(Schema, _service.DatabaseLocation);
            Assert.True(_service.RunSingleProcess());
            // A second process of the same name, as a second start of the program would be.
            string twin = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), _key)).FullName, Process.GetCurrentProcess().ProcessName);
            // /bin/sleep is copied under this process's name, in a folder of its own. The argument
            // keeps it alive 30 seconds while RunSingleProcess looks.
            File.Copy("/bin/sleep", twin);
            using (var second = Process.Start(twin, "30"))
            {
                Assert.False(_service.RunSingleProcess());
                // Killed inside the using block, so the copy does not outlive the test.
                second.Kill();
            }
        }

        [Fact]
        public void SqlServerRepositoryTakesTheTopInParenthesesAndNumericFlags()
        {
            var service = new ServiceBehavior();
            var model = ObjectInstance.Instance[typeof(IServiceModel)];
            service.LoadDatabase(Schema, RepositoryType.SqlServer);
            // Loading with SqlServer replaces the IServiceModel held by ObjectInstance.
            Assert.NotSame(model, ObjectInstance.Instance[typeof(IServiceModel)]);
            service.InsertNode(new Node { Id = _nodeId.ToString(), Name = "Sql" });
            Assert.True(int.Parse(service.GetAvailableId()) > _nodeId);
            int type = service.InsertNodeType(_key);
            Assert.Equal(type, service.InsertNodeType(_key));
            service.InsertDocumentNode(_nodeId.ToString(), new Document { DocumentID = "Q" + _key, Title = "Sql" });
            Assert.Equal("Q" + _key, service.GetNodeWithDocuments(_nodeId.ToString()).GetDocuments().Single().DocumentID);
            service.DeleteNode(_nodeId.ToString());
        }
    }
}
