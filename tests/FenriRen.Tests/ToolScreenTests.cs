/*
 * Drives the backup, restore, filter, preferences and workflow history screens through their
 * controls and checks what they leave in files, shared collections and settings. Each test shows a
 * form, fills controls found by name, clicks a named button and then asserts on the result. The
 * backup and restore forms are subclassed so their outcome lands in fields. Files go into a fresh
 * temporary folder, and values added to shared collections carry a new GUID.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Contract.Collection;
using Contract.MVPInterface.View;
using Ionic.Zip;
using Syletec.FenriRen.Workflow;
using Template.Forms;
using Template.METRO;
using Xunit;

namespace FenriRen.Tests
{
    /// <summary>
    /// The screens run beside the program's main window, whose base form stores the collections in
    /// the settings.
    /// </summary>
    [Collection("Main window")]
    public class ToolScreenTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own folder,
        /// created in the constructor and deleted in Dispose.
        /// </summary>
        readonly string _temp = Path.Combine(Path.GetTempPath(), "fenriren-" + Guid.NewGuid().ToString("N"));

        public ToolScreenTests(MainWindow main) { Directory.CreateDirectory(_temp); }

        /// <summary>
        /// The recursive delete also removes the zip and restored folders the tests write; it
        /// throws if a file inside is still open.
        /// </summary>
        public void Dispose() { Directory.Delete(_temp, true); }

        // The outcome is recorded through the view interface instead of a message box.
        class BackupForm : MBackupForm, IBackupView
        {
            /// <summary>
            /// Success sets Done and Failed sets Error, so a test can assert Done and use Error as
            /// the failure message.
            /// </summary>
            public Exception Error; public bool Done;
            void IResult.Success() { Done = true; }
            void IResult.Failed(Exception ex) { Error = ex; }
        }

        class RestoreForm : MRestoreForm, IRestoreView
        {
            public Exception Error; public bool Done;
            void IResult.Success() { Done = true; }
            void IResult.Failed(Exception ex) { Error = ex; }
        }

        /// <summary>
        /// Counts RefreshForm calls so the preferences test can check that one save refreshed its
        /// owner once.
        /// </summary>
        class Owner : IRefreshable
        {
            public int Refreshed;
            public void RefreshForm() { Refreshed++; }
        }

        /// <summary>
        /// Searches child controls recursively and takes the first match; with no match, indexing
        /// the empty array throws and fails the test.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(Form form, string button)
        {
            // PerformClick runs the button's click handler synchronously, but does nothing on a
            // button that cannot be selected, which is why every form is shown first.
            Find<Button>(form, button).PerformClick();
        }

        [Fact]
        public void BackUpZipHoldsTheDocumentsAndRestoreBringsThemBack()
        {
            // Documents is the source and 4711 its subfolder, so the zip is expected to hold entry
            // paths relative to Documents.
            var source = Directory.CreateDirectory(Path.Combine(_temp, "Documents", "4711")).Parent.FullName;
            File.WriteAllText(Path.Combine(source, "4711", "a.txt"), "scan");
            var zip = Path.Combine(_temp, "backup.zip");
            using (var backup = new BackupForm())
            {
                backup.Show();
                Find<TextBox>(backup, "sourceTextBox").Text = source;
                Find<TextBox>(backup, "savingTextBox").Text = zip;
                Click(backup, "backupButton");
                // The empty-string prefix turns a null Error into usable message text.
                Assert.True(backup.Done, "" + backup.Error);
            }
            // Zip entry names use forward slashes, hence 4711/a.txt rather than a Windows path.
            using (var file = ZipFile.Read(zip))
                Assert.Contains("4711/a.txt", file.EntryFileNames);

            // Restored does not exist yet; the final assertion needs the restore to create it
            // along with 4711.
            var target = Path.Combine(_temp, "Restored");
            using (var restore = new RestoreForm())
            {
                restore.Show();
                Find<TextBox>(restore, "sourceTextBox").Text = zip;
                Find<TextBox>(restore, "savingTextBox").Text = target;
                Click(restore, "restoreButton");
                Assert.True(restore.Done, "" + restore.Error);
            }
            Assert.Equal("scan", File.ReadAllText(Path.Combine(target, "4711", "a.txt")));
        }

        [Fact]
        public void BackUpWithoutSourceAndRestoreOfMissingZipReportFailed()
        {
            using (var backup = new BackupForm())
            {
                backup.Show();
                // An empty source has to end in Failed; an exception escaping the click handler
                // would throw out of PerformClick instead.
                Find<TextBox>(backup, "sourceTextBox").Text = "";
                Find<TextBox>(backup, "savingTextBox").Text = Path.Combine(_temp, "backup.zip");
                Click(backup, "backupButton");
                Assert.NotNull(backup.Error);
            }
            using (var restore = new RestoreForm())
            {
                restore.Show();
                // missing.zip is never created, so the restore has nothing to read.
                Find<TextBox>(restore, "sourceTextBox").Text = Path.Combine(_temp, "missing.zip");
                Find<TextBox>(restore, "savingTextBox").Text = _temp;
                Click(restore, "restoreButton");
                Assert.NotNull(restore.Error);
            }
        }

        [Fact]
        public void SavedFilterChangesDocumentFilter()
        {
            var category = "filter-" + Guid.NewGuid().ToString("N");
            Categories.Instance.Add(category);
            using (var form = new MFilterForm())
            {
                form.Show();
                var box = Find<CheckedListBox>(form, "filterBox");
                // IndexOf gives -1 if the list did not pick up the new category, and
                // SetItemChecked then throws.
                box.SetItemChecked(box.Items.IndexOf(category), true);
                // Checking a box alone must leave DocumentFilter unchanged; only OK commits it.
                Assert.False(DocumentFilter.Instance.ContainsKey(category));
                Click(form, "okButton");
            }
            Assert.True(DocumentFilter.Instance.ContainsKey(category));
            // The settings keep the filter as a comma-separated list.
            Assert.Contains(category, Template.Properties.Settings.Default.FILTERS.Split(','));
            DocumentFilter.Instance.Remove(category);
            Categories.Instance.Remove(category);
        }

        [Fact]
        public void PreferencesAddAndRemoveACategoryAndAType()
        {
            var name = Guid.NewGuid().ToString("N");
            var owner = new Owner();
            using (var form = new PreferencesForm(owner))
            {
                form.Show();
                Find<TextBox>(form, "categoryTextBox").Text = name;
                Click(form, "addCategoryButton");
                Find<TextBox>(form, "typeTextBox").Text = "*." + name;
                Click(form, "addTypeButton");
                Click(form, "saveButton");
            }
            Assert.Contains(name, Categories.Instance.Collect());
            Assert.Contains("*." + name, Types.Instance.Collect());
            Assert.Contains(name, Template.Properties.Settings.Default.CATEGORIES.Split(','));
            Assert.Contains("*." + name, Template.Properties.Settings.Default.FILETYPES.Split(','));
            // Only the save should have refreshed the owner, so one save gives a count of 1.
            Assert.Equal(1, owner.Refreshed);

            using (var form = new PreferencesForm(owner))
            {
                form.Show();
                // Setting SelectedItem by value only selects something if the first save put the
                // entry in the list.
                Find<ListBox>(form, "categoryListBox").SelectedItem = name;
                Click(form, "removeCategoryButton");
                Find<ListBox>(form, "typeListBox").SelectedItem = "*." + name;
                Click(form, "removeTypeButton");
                Click(form, "saveButton");
            }
            Assert.DoesNotContain(name, Categories.Instance.Collect());
            Assert.DoesNotContain("*." + name, Types.Instance.Collect());
        }

        [Fact]
        public void HistoryFormListsTheRecordsWorkFlowHistoryWroteInAnyCulture()
        {
            // German writes dates day first with dots, so the invariant parse below passes only if
            // the form's date text does not follow the thread culture.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var id = Guid.NewGuid().ToString("N");
                WorkFlowHistory.Current.Add(WorkFlowActionType.Viewed, id, "a.pdf");
                using (var form = new WorkFlowForm())
                {
                    form.Show();
                    Find<TextBox>(form, "searchTextBox").Text = id;
                    Click(form, "documentButton");
                    // The id is unique, so exactly one row must match; Single throws otherwise.
                    var item = Find<ListView>(form, "listView").Items.Cast<ListViewItem>().Single();
                    Assert.Equal(DateTime.Today, DateTime.Parse(item.Text, CultureInfo.InvariantCulture).Date);
                    // SubItems[0] is the item text itself, so Skip(1) leaves the id, file name and
                    // action columns.
                    Assert.Equal(new[] { id, "a.pdf", "Viewed" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
                }
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving German culture on the
                // thread.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
