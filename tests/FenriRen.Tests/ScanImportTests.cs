/*
 * Runs the scan and import forms against the database and checks what they store. xUnit builds a
 * new instance per test, so each test gets its own node and document folder from the constructor.
 * The forms are driven by clicking buttons found by name, and results are read back through the
 * service and from the node's folder on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Behavior;
using Contract.Enum;
using Contract.Helper;
using Contract.Model;
using Contract.Observer;
using Contract.Service;
using Template.Forms;
using Xunit;

namespace FenriRen.Tests
{
    public class ScanImportTests
    {
        /// <summary>
        /// Static so that every instance draws from one generator, rather than fresh generators
        /// made in quick succession sharing a time-based seed.
        /// </summary>
        static readonly Random Ids = new Random();
        readonly ServiceBehavior _service;
        readonly string _nodeId;

        public ScanImportTests()
        {
            ObjectFactory.Instance.Register<IServiceContract, ServiceBehavior>();
            _service = (ServiceBehavior)ObjectFactory.Instance.Resolve<IServiceContract>();
            _service.LoadDatabase(Path.Combine(Extensions.GetCurrentDirectory(), "Database", "FenriRen.sql"), RepositoryType.Access);
            // Ten-digit ids from 1000000000 upward cannot equal MainWindow's nine-digit ones; the
            // node name carries the id too.
            _nodeId = Ids.Next(1000000000, int.MaxValue).ToString();
            var node = new Node { Id = _nodeId, Name = "ScanImport " + _nodeId };
            _service.InsertNode(node);
            // Creates the node's document folder, which scan and import copy files into.
            new List<Node> { node }.CreateFolders(null);
        }

        IList<Document> Documents()
        {
            // A node without documents can give null; the empty list lets Assert.Empty and
            // Assert.Single work on it.
            return _service.GetNodeWithDocuments(_nodeId).GetDocuments() ?? new List<Document>();
        }

        /// <summary>
        /// Controls[button] looks only among the form's direct children, unlike Find in the other
        /// tests; a missing name gives null and then a NullReferenceException.
        /// </summary>
        static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        [Fact]
        public void ScanStoresThePageAsDocumentFileWithTagsInTheNode()
        {
            var notified = new List<string>();
            EventHandler<Contract.Event.SelectedChildEventArgs> handler = (s, e) => notified.Add(e.ToString());
            var tag = "scan" + _nodeId;
            using (var form = new MScanForm(_nodeId))
            {
                form.Show();
                Assert.Equal("Untitled-1", form.Controls["txtTitle"].Text);
                Click(form, "btnScan");
                form.Controls["txtNewTags"].Text = tag;
                // The handler is attached only around the save, so a single notification means the
                // save raised exactly one.
                ImportObserver.Instance.PropertyChanged += handler;
                Click(form, "btnSave");
                ImportObserver.Instance.PropertyChanged -= handler;
            }

            var document = Assert.Single(Documents());
            // The default title Untitled-1 becomes the file name, with a .jpeg extension.
            Assert.Equal("Untitled-1.jpeg", document.FilePath);
            Assert.True(new FileInfo(_nodeId.GetDocumentPath() + "\\Untitled-1.jpeg").Length > 0);
            Assert.Contains(_service.GetAllDocumentTag(), t => t.DocumentID == document.DocumentID && t.Name == tag);
            Assert.Single(notified);
        }

        [Fact]
        public void ImportStoresAFileAndEveryFileOfAFolderAndCopiesThem()
        {
            var folder = Path.Combine(Path.GetTempPath(), "import" + _nodeId);
            Directory.CreateDirectory(Path.Combine(folder, "sub.d"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            File.WriteAllText(Path.Combine(folder, "README"), "readme");
            File.WriteAllText(Path.Combine(folder, "sub.d", "b.txt"), "b");
            var single = Path.Combine(Path.GetTempPath(), "single" + _nodeId + ".txt");
            File.WriteAllText(single, "single");

            using (var form = new MImportForm("", single))
            {
                form.Show();
                var nodes = (ComboBox)form.Controls["cBoxNode"];
                // Nodes are listed with an (Id #: ...) suffix; the one ending in this test's id is
                // chosen.
                nodes.SelectedItem = nodes.Items.Cast<string>().Single(n => n.EndsWith("(Id #: " + _nodeId + ")"));
                Click(form, "btnImport");
                // The second import takes the folder typed into the path box; the first used the
                // file given to the constructor.
                form.Controls["txtPath"].Text = folder;
                Click(form, "btnImport");
            }

            // Ordinal order puts README first, since capital R sorts before lowercase a; b.txt
            // from sub.d is stored without its folder.
            Assert.Equal(new[] { "README", "a.txt", "b.txt", Path.GetFileName(single) }, Documents().Select(d => d.FilePath).OrderBy(f => f, StringComparer.Ordinal));
            // b.txt lies at the top of the node folder, so the subfolder's files are copied flat.
            Assert.Equal("b", File.ReadAllText(_nodeId.GetDocumentPath() + "\\b.txt"));
            Assert.Equal("readme", File.ReadAllText(_nodeId.GetDocumentPath() + "\\README"));
            Assert.Equal("single", File.ReadAllText(_nodeId.GetDocumentPath() + "\\" + Path.GetFileName(single)));
        }

        [Fact]
        public void ImportWithoutFileAndSaveWithoutScanReportAndStoreNothing()
        {
            using (var import = new DImportForm(_nodeId))
            using (var scan = new DScanForm(_nodeId))
            {
                import.Show();
                Click(import, "btnImport");
                // With nothing chosen or scanned, each form reports through its status label
                // instead of storing.
                Assert.NotEqual("", import.Controls["lblStatus"].Text);
                scan.Show();
                Click(scan, "btnSave");
                Assert.NotEqual("", scan.Controls["lblStatus"].Text);
            }

            // Without the node's folder the file cannot be copied, so no document is stored.
            var file = Path.Combine(Path.GetTempPath(), "lost" + _nodeId + ".txt");
            File.WriteAllText(file, "lost");
            // The node folder made in the constructor is deleted, so the copy has nowhere to go.
            Directory.Delete(_nodeId.GetDocumentPath(), true);
            using (var form = new MImportForm("", file))
            {
                form.Show();
                var nodes = (ComboBox)form.Controls["cBoxNode"];
                nodes.SelectedItem = nodes.Items.Cast<string>().Single(n => n.EndsWith("(Id #: " + _nodeId + ")"));
                Click(form, "btnImport");
                Assert.DoesNotContain("Imported", form.Controls["lblStatus"].Text);
            }

            // Nothing is stored in the database when the copy fails, so the node still has no
            // documents.
            Assert.Empty(Documents());
        }
    }
}
