/*
 * Connects an FTP window to an FtpConnectivity model. It turns local file and folder paths into a
 * tree of FtpAttachmentItem and uploads that tree to the model's current remote directory. It also
 * browses the server through NLST, MKD, RMD and STOR requests and pushes the results to the view.
 * A local path counts as a folder when it exists as one on disk, and folders are expanded
 * recursively both for the tree and for size totals. Browsing keeps a relative path in _directory
 * and a stack of the names appended to it, so RequestForDirectory and Back must stay paired.
 * AddFiles must run before Upload, and only the five-argument constructor creates the model that
 * server calls need.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Contract.FTP.Model;
using Contract.FTP.View;
using Contract.Helper;
using Directory = System.IO.Directory;

namespace Contract.FTP.ViewModel
{
    public class FtpViewModel : IFtpViewModel
    {
        private const string FolderImageKey = "1379879549_Folder.png";
        /// <summary>
        /// Tree built by AddFiles and walked by Upload; it stays null until AddFiles receives a
        /// non-null list.
        /// </summary>
        private IList<FtpAttachmentItem> _attachmentItems;
        /// <summary>
        /// Holds one pushed name per segment of _directory; RequestForDirectory pushes and Back
        /// pops.
        /// </summary>
        private Stack<string> _directoryStack;
        private readonly IFtpView _view;
        private FtpConnectivity _model;
        /// <summary>
        /// Remote path relative to the root, each segment ending in "/", for example "a/b/"; it is
        /// empty at the root.
        /// </summary>
        private string _directory = string.Empty;

        /// <summary>
        /// Leaves _model unset, so members that reach the server need the five-argument
        /// constructor.
        /// </summary>
        public FtpViewModel(IFtpView view)
        {
            _view = view;
            InitializeContainers();
        }

        public FtpViewModel(IFtpView view, string url, string port, string username, string password)
            : this(view)
        {
            InitializeModel(url, port, username, password);
        }


        string IFtpViewModel.CurrentDirectory
        {
            get { return _model.CurrentDirectory; }
        }

        void IFtpViewModel.GetFileSize(IList<string> attachments)
        {
           // Folders are expanded recursively, and the byte total is formatted by FormatBytes
           // before display.
           _view.SetSizeText(GetAttachmentSize(attachments).FormatBytes()); 
        }

        void IFtpViewModel.AddFiles(IList<string> attachments)
        {
            // A null list keeps the previous tree, and any other list replaces it.
            if(attachments == null) return;
            _attachmentItems = new List<FtpAttachmentItem>();
            foreach (var file in attachments)
            {
                var fileName = Path.GetFileName(file);
                // A path that exists as a folder on disk is a directory; anything else is a file.
                var type = CheckAttachmentType(file);
                if(type.Name == "File")
                {
                    _attachmentItems.Add(new FtpAttachmentItem(file, fileName, file.GetFileExtension()));
                }
                else if (type.Name == "Directory")
                {
                    _attachmentItems.Add(new FtpAttachmentItem(file, fileName, FolderImageKey, GetFilesUnderDirectory(file)));   
                }
            }
            // Icons are keyed by distinct top-level extensions. Names without a dot give an empty
            // extension, which GetIconsFromExtension drops; nested files get their icons in
            // GetFilesUnderDirectory.
            if(_attachmentItems.Count > 0) GetIconsFromExtension(_attachmentItems.Select(e => Path.GetExtension(e.Text)).Distinct());
        }

        void IFtpViewModel.Upload()
        {
            var attachmentCount = CountAllAttachments(_attachmentItems);
            // The view first gets the total file count, then one UpdateProgress call per file
            // attempted.
            _view.SetProgress(attachmentCount);
            var failures = UploadAttachments(_attachmentItems, _model.CurrentDirectory);
            _view.SetLogMessage(string.Format("\r\n\r\n[{0}]  Done Uploading", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
            // For example, 2 failures out of 5 files give "Upload failed for 2 of 5 files".
            _view.MessageBox(failures == 0 ? "Upload Successful" : string.Format("Upload failed for {0} of {1} files", failures, attachmentCount));
        }

        void IFtpViewModel.GetDirectoryList(string directory)
        {
            GetDirectoryList(directory);
        }

        bool IFtpViewModel.TryConnect()
        {
            return _model.TryConnect();
        }

        void IFtpViewModel.RequestForDirectory(string directory)
        {
            AppendDirectory(directory);
            GetDirectoryList(_directory);
        }

        void IFtpViewModel.Back()
        {
            // Pop throws InvalidOperationException when the stack is empty, which is the case at
            // the root.
            var directory = _directoryStack.Pop();
            if(!string.IsNullOrEmpty(directory))
            {
                // RemoveDirectory strips the last "name/" segment of _directory.
                RemoveDirectory(directory);
                GetDirectoryList(_directory);
            }
        }

        void IFtpViewModel.Refresh()
        {
            GetDirectoryList(_directory);
        }

        void IFtpViewModel.GetUploadFiles()
        {
            _view.PopulateTreeView(_attachmentItems);
        }

        void IFtpViewModel.CreateNewDirectory()
        {
            // The dialog receives ValidateDirectoryName, and the name is read once
            // CreateDirectoryForm returns.
            _view.CreateDirectoryForm(ValidateDirectoryName);
            Exception exception;
            var directoryName = _view.GetDirectoryInputName();
            var directory = _model.CurrentDirectory;
            _model.Request(directory + directoryName + "/", "MKD", out exception);
            _view.DisposeDirectoryForm();
            // Lists the folder that contains the new one.
            GetDirectoryList(directory);
        }

        void IFtpViewModel.Delete(string directory)
        {
            Exception ex;
            var parent = _model.CurrentDirectory;
            // RMD targets the named folder under the model's current directory, and that parent is
            // then listed again.
            _model.Request(parent + directory + "/", "RMD", out ex);
            GetDirectoryList(parent);

        }

        private bool ValidateDirectoryName(string dirName)
        {
            // lock(this) serializes these checks on this instance.
            lock (this)
            {
                Exception exception;
                var result = 
                    _model.Request(_model.CurrentDirectory, 
                    "NLST", out exception);
                // Listing lines become comma-separated entries. The result is true when dirName
                // equals one of them exactly and case-sensitively, so an unused name gives false.
                return result.Replace("\r\n", ",").Split(',').Contains(dirName);
            }   
        }

        /// <summary>
        /// Recursive. Each folder is created with MKD before its contents, so every STOR targets an
        /// existing remote folder. currentDir always ends in "/". Returns how many files were not
        /// stored; a folder that MKD could not make (it may exist already) shows in its files.
        /// </summary>
        private int UploadAttachments(IEnumerable<FtpAttachmentItem> attachmentItems, string currentDir)
        {
            Exception exception;
            var failures = 0;
            foreach (var attachment in attachmentItems)
            {
                if(attachment.HasSubItems)
                {
                    _model.Request(currentDir + attachment.Text + "/","MKD", out exception);
                    failures += UploadAttachments(attachment.Items, currentDir + attachment.Text + "/");
                    // Folders add nothing to progress or the log, which matches
                    // CountAllAttachments counting only files.
                    continue;
                }
                _model.Request(attachment.Name, attachment.Text, currentDir, "STOR", out exception);
                _view.UpdateProgress();
                // Only an exception from STOR counts as a failure.
                if (exception != null) failures++;
                _view.SetLogMessage(string.Format(exception == null ? "[{0}]  Uploading file \"{1}\"...\r\n" : "[{0}]  Could not upload \"{1}\": {2}\r\n",
                                                  DateTime.Now.ToString(CultureInfo.InvariantCulture),
                                                  (currentDir + attachment.Text), exception == null ? null : exception.Message));
            }
            return failures;
        }

        private int CountAllAttachments(IEnumerable<FtpAttachmentItem> attachments)
        {
            // For example, [a.txt, folder{b.txt, c.txt}] gives 3, because a folder adds its files'
            // count rather than itself.
            var count = 0;
            foreach (var attachment in attachments)
            {
                if(attachment.HasSubItems)
                {
                    count += CountAllAttachments(attachment.Items);
                    continue;
                }
                count++;
            }
            return count;
        }

        /// <summary>
        /// Total size in bytes. Directories, as CheckAttachmentType tells them, are expanded.
        /// </summary>
        private long GetAttachmentSize(IEnumerable<string> attachmentItems) 
        {
            long size = 0;
            foreach (var file in attachmentItems)
            {
                var type = CheckAttachmentType(file);
                if(type.Name == "File")
                {
                    size += GetFileSize(file);
                    continue;
                }
                if(type.Name == "Directory")
                {
                    // Subfolders and files are both passed back in, so any depth of nesting is
                    // summed; an empty path adds 0 because its type is null.
                    var entries = Directory.EnumerateDirectories(file).ToList();
                    entries.AddRange(Directory.EnumerateFiles(file).ToList());
                    size += GetAttachmentSize(entries);
                }
            } 
            return size;
        }


        private long GetFileSize(string path)
        {
            // FileInfo.Length throws FileNotFoundException for a missing path, and
            // CheckAttachmentType classes such a path as File.
            return new FileInfo(path).Length;
        }

        private IList<FtpAttachmentItem> GetFilesUnderDirectory(string path)  
        {
            // An empty path gives null rather than an empty list.
            if (string.IsNullOrEmpty(path)) return null;
            
            var attachments = new List<FtpAttachmentItem>();

            // Subfolders come before files in the result.
            var paths = Directory.EnumerateDirectories(path).ToList();
            paths.AddRange(Directory.EnumerateFiles(path).ToList());

            foreach (var item in paths)
            {
                var attachmentName= Path.GetFileName(item);
                var attachmentExtension = item.GetFileExtension();
                switch (CheckAttachmentType(item).Name)
                {
                    case "File":
                        attachments.Add(new FtpAttachmentItem(item, attachmentName, attachmentExtension));
                        // Each nested file registers its own icon, with one PopulateImageList call
                        // per file.
                        AddIconToListView(attachmentExtension);
                        break;
                    case "Directory":
                        attachments.Add(new FtpAttachmentItem(item, attachmentName, FolderImageKey, GetFilesUnderDirectory(item)));
                        break;
                    default:
                        break;
                }
            }

            return attachments;
        }

        private void AddIconToListView(string ext)
        {
            var icon = ext.GetIconByExtension();
            // An extension with no icon is not sent to the view.
            if (icon != null)
            {
                _view.PopulateImageList(new Dictionary<string, Icon>() { { ext, icon } });
            }
        }

        /// <summary>
        /// File and Directory types serve only as markers, and callers compare Type.Name. A path
        /// that exists as a folder on disk gives Directory, any other path File, and an empty path
        /// null.
        /// </summary>
        private Type CheckAttachmentType(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            return Directory.Exists(path) ? typeof(Directory) : typeof(File);
        }

        private void AppendDirectory(string directory)
        {
            // For example, _directory "a/" with directory "b" pushes "b" and gives "a/b/".
            _directoryStack.Push(directory);
            _directory = string.Format("{0}{1}/", _directory, directory);
        }

        private void RemoveDirectory(string directory)
        {
            // Drops the name and its "/": "a/b/" (length 4) minus "b" gives Substring(0, 4-1-1),
            // which is "a/".
            _directory = _directory.Substring(0, _directory.Length - directory.Length - 1);
        }

        private void GetDirectoryList(string directory)
        {
            Exception exception;
            var directoryContents = _model.Request(directory, "NLST", out exception);
            // A listing such as "pub/a.txt\r\npub/docs\r\n" gives entries "pub/a.txt", "pub/docs"
            // and "". The empty one is dropped, leaving a.txt typed ".txt" and docs typed
            // FolderImageKey.
            var entries = directoryContents.Replace("\r\n", ",").Split(',');
            var contents = (from item in entries where !string.IsNullOrEmpty(item) 
                       select new FtpObjectModel{Name = GetLastDir(item), Type = GetFileType(item)}).ToList();
            _view.ShowFtpDirectory(contents);
        }

        private void GetIconsFromExtension(IEnumerable<string> enumerable)
        {
            if(enumerable == null) throw new ArgumentNullException("enumerable");
            // ToDictionary throws on a repeated key, so callers pass distinct extensions, and
            // empty ones are removed first.
            var icons = enumerable.Where(item => !string.IsNullOrEmpty(item)).ToDictionary(item => item, Extensions.GetIconByExtension);
            _view.PopulateImageList(icons);
        }

        private string GetLastDir(string path)
        {
            var dirArray = path.Split('/');
            // Returns the text after the last "/", or the whole string when there is none; "a/b/"
            // gives "".
            return dirArray[dirArray.Length - 1];
        }

        private string GetFileType(string file)
        {
            var ext = IdentifyFileExtension(file);
            // Any entry without an extension, file or folder, gets FolderImageKey, and each new
            // extension is added to the view once with its icon.
            if (!string.IsNullOrEmpty(ext))
            {
                if (!_view.ExtensionExistInList(ext))
                {
                    _view.AddExtensionInList(ext, ext.GetIconByExtension());
                }
            }
            else ext = FolderImageKey;
            return ext;
        }

        private string IdentifyFileExtension(string file)
        {
            // The result includes the leading dot, for example ".txt", and is empty when the name
            // has none.
            return Path.GetExtension(file);
        }

        private bool HasFileExtension(string name)
        {
            return Regex.IsMatch(name, @"\.[A-z]{2,6}$");
        }

        private void InitializeModel(string url, string port, string username, string password)
        {
            _model = new FtpConnectivity(url, port, username, password);
            _model.PropertyChanged += ModelOnPropertyChanged;
        }

        private void ModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Runs on every model property change, whatever the property name, and refreshes the
            // path label and the back button.
            OnChangeDirectory();
            SetBackButtonEnability();
        }

        private void SetBackButtonEnability()
        {
            // The button is enabled when at least one folder has been entered and not backed out
            // of.
            _view.BackButtonEnability(!string.IsNullOrEmpty(_directory));
        }

        private void OnChangeDirectory()
        {
            // For example, "a/b/" is shown as "/a/b/".
            _view.ChangeDirectory(string.Format("/{0}", _directory));
        }

        private void InitializeContainers()
        {
            _directoryStack = new Stack<string>();
        }
    }
}
