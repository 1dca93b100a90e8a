/*
 * Covers helper code outside the forms, each test on its own. Cast turns rows of column-name
 * dictionaries into nodes, documents, search objects, tree nodes and filtered list items.
 * XmlService keeps image locations in an XML file, and WorkFlowHistory stores and reads records.
 * Updater compares a feed's version with an assembly, and ServiceRequest posts to a local
 * HttpListener. Files are temporary and ids are GUIDs, so leftovers from earlier runs do not
 * match.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Contract.Helper;
using Contract.Model;
using Contract.Net;
using Contract.Xml;
using FenriRen.AutoUpdate;
using Syletec.FenriRen.Workflow;
using Xunit;

namespace FenriRen.Tests
{
    public class HelperTests
    {
        private static Dictionary<string, string> NodeRow(string id, string parent)
        {
            // A node row under these column names; only the id and parent vary, and the postcode
            // is the value checked.
            return new Dictionary<string, string> { { "NodeID", id }, { "NodeType", "1" }, { "ParentNode", parent }, { "NodeName", "Node " + id },
                { "Add1", "" }, { "Add2", "" }, { "Add3", "" }, { "Add4", "" }, { "Postcode", "AB1" }, { "Country", "" }, { "Email", "" }, { "TelNo", "" }, { "MobNo", "" } };
        }

        [Fact]
        public void CastReadsRowsIntoNodesDocumentsSearchObjectsAndTrees()
        {
            // An empty parent makes node 7 a root; the row for 8 names 7 as its parent.
            var node = Cast.ToNode(NodeRow("7", ""));
            Assert.Equal("AB1", node.PostCode);
            node.AddSubNodes(Cast.ToNodes(new List<IDictionary<string, string>> { NodeRow("8", "7") }));
            var tree = node.ToTreeNode();
            // The child's tree node is named by its id, the key by which the tree finds nodes.
            Assert.Equal("8", tree.Nodes[0].Name);

            var documents = Cast.ToDocuments(new List<IDictionary<string, string>> { new Dictionary<string, string> {
                { "Document ID", "D1" }, { "Title", "t" }, { "DataScanned", "01/02/2024" }, { "DocumentDate", "" }, { "FilePath", "a.pdf" },
                { "Comments", "" }, { "Category", "Bills" }, { "DocumentReference", "" } } });
            // The value of the DataScanned column comes back as DateScanned unchanged.
            Assert.Equal("01/02/2024", documents[0].DateScanned);

            var found = Cast.ToSearchObjects(new List<IDictionary<string, string>> { new Dictionary<string, string> {
                { "Id", "7" }, { "Name", "n" }, { "EmailAddress", "" }, { "PostCode", "" }, { "Mobile", "" }, { "DocumentDate", "" },
                { "DocumentFilePath", "a.pdf" }, { "DocumentId", "D1" }, { "DocumentScanDate", "" }, { "DocumentTitle", "t" }, { "Category", "Bills" } } });
            Assert.Equal("Bills", found[0].Category);
        }

        [Fact]
        public void CastListsOnlyTheDocumentsOfTheFilteredCategory()
        {
            var child = new SelectedChildObject { ChildCode = "C1" };
            child.SetChildDocuments(new List<Document> { new Document { DocumentID = "1", Title = "a", Category = "Bills", FilePath = "a.pdf" },
                                                         new Document { DocumentID = "2", Title = "b", Category = "Mail", FilePath = "b.pdf" } });
            var list = new ListView();
            bool remove = false;
            // The filter bills matches category Bills in another case, so only document 1 is
            // listed; the ref flag, false before, comes back true in this case, where one of the
            // two documents was left out.
            list.ToListView(child, "", ref remove, "bills");
            Assert.Equal(new[] { "1" }, list.Items.Cast<ListViewItem>().Select(i => i.Name));
            Assert.True(remove);
        }

        [Fact]
        public void XmlServiceKeepsOneImagePerNode()
        {
            string path = Path.GetTempFileName();
            // An empty Images root is what XmlService starts from here.
            File.WriteAllText(path, "<Images />");
            IXmlService xml = new XmlService(path);
            xml.InsertImageLocation("1", "a.png");
            xml.UpdateImageLocation("1", "b.png");
            // Inserting and then updating the same node keeps one record, holding the later
            // location.
            Assert.True(xml.Contains("1"));
            // A fresh XmlService over the same path reads b.png, so each change reaches the file.
            Assert.Equal("b.png", new XmlService(path).As<IXmlService>().GetImageLocation("1"));
            xml.DeleteRecord("1");
            Assert.Empty(((IXmlService)new XmlService(path)).GetAllImageLocations());
        }

        [Fact]
        public void WorkFlowHistoryReadsItsRecordsBackInAnyCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // German culture formats dates differently from the usual, so the round trip is
            // checked under a culture other than the default; the finally restores the thread's
            // culture for later tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string id = Guid.NewGuid().ToString("N");
                // A GUID document id keeps records of earlier runs out of the Single below.
                WorkFlowHistory.Current.Add(WorkFlowActionType.Viewed, id, "x.pdf");
                var record = WorkFlowHistory.Current.ByDocumentId(id).Single();
                Assert.Equal(WorkFlowActionType.Viewed, record.Action);
                Assert.Equal("x.pdf", record.FilePath);
                Assert.True((DateTime.Now - record.Date).TotalMinutes < 1);
                // Today must survive ParseToFile followed by ParseToDate under this culture.
                Assert.Equal(DateTime.Today, DateTime.Today.ParseToFile().ParseToDate());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void UpdaterComparesTheFeedVersionWithTheAssembly()
        {
            string feed = Path.GetTempFileName();
            IUpdater updater = new Updater();
            File.WriteAllText(feed, "<item><version>1.10.0.0</version></item>");
            // Holds while the test assembly's version lies above 0.9 and below 1.10.0.0.
            Assert.True(updater.CheckUpdate(feed, Assembly.GetExecutingAssembly()));
            File.WriteAllText(feed, "<item><version>0.9</version></item>");
            Assert.False(updater.CheckUpdate(feed, Assembly.GetExecutingAssembly()));
            // An empty feed path gives false rather than an exception.
            Assert.False(updater.CheckUpdate("", Assembly.GetExecutingAssembly()));
        }

        public class Reply
        {
            /// <summary>
            /// The shape Post&lt;Reply&gt; fills from the Reply XML the server sends back.
            /// </summary>
            public string Text { get; set; }
        }

        [Fact]
        public void ServiceRequestPostsTheBodyAndReadsTheReply()
        {
            var listener = new HttpListener();
            // Random.Next excludes its upper bound, so the port lies between 20000 and 29999.
            int port = new Random().Next(20000, 30000);
            listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            listener.Start();
            var server = new Thread(() =>
            {
                // Answers exactly two requests, one per Post, then ends so that Join returns.
                for (int i = 0; i < 2; i++)
                {
                    var context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    // Echoes the content type and the body, so one assertion checks both and that
                    // é arrives intact as UTF-8.
                    var reply = Encoding.UTF8.GetBytes(string.Format("<Reply><Text>{0} {1}</Text></Reply>", context.Request.ContentType, body));
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            });
            server.Start();
            IServiceRequest request = new ServiceRequest();
            string url = string.Format("http://localhost:{0}/", port);
            Assert.Equal("<Reply><Text>text/plain é</Text></Reply>", request.Post(url, "é", "text/plain"));
            Assert.Equal("text/xml x", request.Post<Reply>(new Uri(url), "x", "text/xml").Text);
            // Waits for both replies to be written before the listener stops.
            server.Join();
            listener.Stop();
        }
    }

    internal static class CastTestExtensions
    {
        /// <summary>
        /// Lets a new XmlService be used through its interface inside one expression; a wrong type
        /// throws InvalidCastException.
        /// </summary>
        public static T As<T>(this object value) { return (T)value; }
    }
}
