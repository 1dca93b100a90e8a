/*
 * Drives the e-mail and FTP forms by control name against the local SMTP and FTP servers, then
 * checks the outcome on the servers' own disk folders. MakeFiles writes throwaway files and
 * returns their top-level paths in the form the forms take. ConnectFtp opens an FTP form and logs
 * it in. Listing and ServerListing sort both sides the same way, so the form's listing can be
 * compared with the disk. QuietFtpForm records the FTP form's messages so tests can assert on them
 * without a message box blocking the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Behavior.ViewModel;
using Contract.Email.ViewModel;
using Contract.FTP.View;
using Template;
using Template.Forms;
using Xunit;

namespace FenriRen.Tests
{
    /// <summary>
    /// The e-mail and FTP screens against the SMTP and FTP servers test.sh starts on localhost.
    /// </summary>
    public class EmailFtpTests
    {
        /// <summary>
        /// Each delivered message lands here as its own file; the e-mail test picks its message out
        /// from those of other runs by a unique subject.
        /// </summary>
        const string Maildir = "/tmp/fenriren-mail/Maildir/new";
        /// <summary>
        /// The FTP server's root as a local folder, read directly by ServerListing to check what an
        /// upload or delete really did on the server.
        /// </summary>
        const string FtpRoot = "/tmp/fenriren-ftp";

        /// <summary>
        /// FtpForm with its message boxes caught instead of shown.
        /// </summary>
        class QuietFtpForm : FtpForm, IFtpView
        {
            /// <summary>
            /// Filled in call order, so a test can check the whole list or only the latest message.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            public QuietFtpForm(List<string> files) : base(files) { }
            /// <summary>
            /// Re-declaring IFtpView lets this explicit method take the calls made through the
            /// interface in place of FtpForm's own.
            /// </summary>
            void IFtpView.MessageBox(string message) { Messages.Add(message); }
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single fails the test at once if no control or more
            // than one carries the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Local files named as the document browser names them, under a folder of their own.
        /// </summary>
        static List<string> MakeFiles(params string[] names)
        {
            // A GUID-named folder per call keeps the files of different tests and runs apart.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            foreach (var name in names)
            {
                // Needed for names with a subfolder such as scans.d/c.txt; each file holds its own
                // name as text, which the upload test reads back.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, name)));
                File.WriteAllText(Path.Combine(dir, name), name);
            }
            // Only the first segment of each name is returned, joined with a backslash, and
            // Distinct keeps one entry per folder: a.txt and scans.d/c.txt give dir\a.txt and
            // dir\scans.d.
            return names.Select(n => string.Format(@"{0}\{1}", dir, n.Split('/')[0])).Distinct().ToList();
        }

        static QuietFtpForm ConnectFtp(List<string> files)
        {
            var form = new QuietFtpForm(files);
            form.Show();
            Find<TextBox>(form, "txtHost").Text = "localhost";
            Find<TextBox>(form, "txtPort").Text = "2121";
            Find<TextBox>(form, "txtUser").Text = "fenriren";
            Find<TextBox>(form, "txtPassword").Text = "fenriren";
            // Host, port and credentials must match the FTP server started for the tests; the form
            // is returned after the connect click without any check that it connected.
            Find<Button>(form, "btnConnect").PerformClick();
            return form;
        }

        static string[] Listing(Form form)
        {
            // Sorted the same way as ServerListing, so the two arrays compare equal whatever order
            // the server lists in.
            return Find<ListView>(form, "listView").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray();
        }

        static string[] ServerListing(string folder)
        {
            // An empty folder name makes Path.Combine return the root itself.
            return Directory.GetFileSystemEntries(Path.Combine(FtpRoot, folder)).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        static void DoubleClick(Form form, string name)
        {
            var list = Find<ListView>(form, "listView");
            list.Items[name].Selected = true;
            // OnDoubleClick is protected, so it is called by reflection to raise the list's
            // DoubleClick handlers as a user's double click would; Items[name] finds the item by
            // its key, not its text.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void EmailWithItsAttachmentsArrivesAtTheServer()
        {
            var files = MakeFiles("a.txt", "b.pdf", "dropped.txt");
            // A GUID subject singles out this run's message in the shared maildir.
            var subject = "Documents " + Guid.NewGuid();
            using (var form = new EmailForm(files, "node@example.com"))
            {
                form.Show();
                // The third attachment control is taken to be the one for dropped.txt, the third
                // file passed in; clicking its close button takes it out of the message.
                var dropped = form.Controls.Find("attachmentPanel", true)[0].Controls[2];
                ((Button)dropped.Controls.Find("btnCloseAttachement", false)[0]).PerformClick();
                Find<TextBox>(form, "txtFrom").Text = "scanner@example.com";
                Find<TextBox>(form, "txtServer").Text = "localhost";
                Find<NumericUpDown>(form, "numPort").Value = 8025;
                Find<TextBox>(form, "txtSubject").Text = subject;
                Find<Button>(form, "btnSend").PerformClick();
                Assert.Equal("Email sent.", Find<Label>(form, "lblStatus").Text);
            }
            // Single fails if the message never arrived or arrived more than once.
            var mail = Directory.GetFiles(Maildir).Select(File.ReadAllText).Single(m => m.Contains(subject));
            // The recipient comes from the form's constructor, not from a field filled in here.
            Assert.Contains("X-RcptTo: node@example.com", mail);
            Assert.Contains("a.txt", mail);
            Assert.Contains("b.pdf", mail);
            Assert.DoesNotContain("dropped.txt", mail);
        }

        [Fact]
        public void EmptyRecipientGivesAnErrorResponse()
        {
            using (var form = new EmailForm(new List<string>(), ""))
            {
                IEmailViewModel viewModel = new EmailViewModel(form);
                viewModel.From = "scanner@example.com";
                viewModel.To = "";
                viewModel.Server = "localhost";
                viewModel.Port = 8025;
                // The view model is driven directly; with an empty recipient SendEmail is expected
                // to return a response carrying the exception rather than throw it.
                var response = viewModel.SendEmail();
                Assert.True(response.HasValue);
                Assert.NotNull(response.Value.Exception);
            }
        }

        [Fact]
        public void UploadPutsFilesAndFolderOnTheServer()
        {
            var target = Guid.NewGuid().ToString("N");
            // The target folder is made on the server's disk first, so the form can open it by
            // double click.
            Directory.CreateDirectory(Path.Combine(FtpRoot, target));
            using (var form = ConnectFtp(MakeFiles("a.txt", "b.pdf", "README", "scans.d/c.txt")))
            {
                DoubleClick(form, target);
                Find<Button>(form, "btnUpload").PerformClick();
                Assert.Equal(new[] { "a.txt", "b.pdf", "README", "scans.d" }, ServerListing(target));
                // The subfolder arrives with its file, and the file still holds the text MakeFiles
                // wrote.
                Assert.Equal("scans.d/c.txt", File.ReadAllText(Path.Combine(FtpRoot, target, "scans.d", "c.txt")));
                Assert.Equal(ServerListing(target), Listing(form));
                // Exactly one message, so the upload reports once for all entries.
                Assert.Equal(new[] { "Upload Successful" }, form.Messages);

                // The folder is gone from the server, so nothing is stored.
                Directory.Delete(Path.Combine(FtpRoot, target), true);
                Find<Button>(form, "btnUpload").PerformClick();
                // The four entries count as four files, the folder scans.d as one, so the count
                // follows the list passed to the form.
                Assert.Equal("Upload failed for 4 of 4 files", form.Messages.Last());
            }
        }

        static void NewFolder(Form form, string name)
        {
            // A form timer ticks on the UI thread; it is started before the click so it can fill
            // in the DirectoryName dialog the click opens, and it stops itself on the first tick
            // that finds one, so the name is entered only once.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<DirectoryName>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                // Single expects the dialog to hold exactly one text box and one button as direct
                // children.
                dialog.Controls.OfType<TextBox>().Single().Text = name;
                dialog.Controls.OfType<Button>().Single().PerformClick();
            };
            timer.Start();
            Find<Button>(form, "btnNewFolder").PerformClick();
            timer.Dispose();
        }

        [Fact]
        public void RemoteFoldersAreCreatedEnteredLeftAndDeleted()
        {
            var name = Guid.NewGuid().ToString("N");
            using (var form = ConnectFtp(new List<string>()))
            {
                Assert.Equal(ServerListing(""), Listing(form));
                NewFolder(form, name);
                Assert.Contains(name, Listing(form));
                // The form's listing must still equal the disk, so the new folder was really
                // created on the server.
                Assert.Equal(ServerListing(""), Listing(form));

                // Written straight to the server's disk, so what is listed after entering comes
                // from the server, not from the form's own state.
                File.WriteAllText(Path.Combine(FtpRoot, name, "inside.txt"), "x");
                DoubleClick(form, name);
                Assert.Equal(new[] { "inside.txt" }, Listing(form));
                Assert.Equal("/" + name + "/", Find<Label>(form, "lblDirectory").Text);

                // A folder of the same name inside: made, entered, left and deleted in its parent.
                NewFolder(form, name);
                // The GUID name is hexadecimal, and every hex character sorts before i, so the
                // folder always lists ahead of inside.txt.
                Assert.Equal(new[] { name, "inside.txt" }, Listing(form));
                DoubleClick(form, name);
                Find<Button>(form, "btnBack").PerformClick();
                // Back leaves the inner folder and returns to the outer one, as the label shows.
                Assert.Equal("/" + name + "/", Find<Label>(form, "lblDirectory").Text);
                Find<ListView>(form, "listView").Items[name].Selected = true;
                Find<Button>(form, "btnDelete").PerformClick();
                Assert.Equal(new[] { "inside.txt" }, Listing(form));

                // Empties the outer folder before the form deletes it from the root.
                File.Delete(Path.Combine(FtpRoot, name, "inside.txt"));
                Find<Button>(form, "btnBack").PerformClick();
                Find<ListView>(form, "listView").Items[name].Selected = true;
                Find<Button>(form, "btnDelete").PerformClick();
                Assert.DoesNotContain(name, Listing(form));
                Assert.Equal(ServerListing(""), Listing(form));
            }
        }
    }
}
