/*
 * Imports files into a node's document store. Save copies one file into the node's document folder
 * and records its extension as a known type. It then inserts the document and its tags through the
 * service model and logs a creation in the workflow history. SaveFolder walks a directory tree
 * with GetAllFiles and calls Save for each file, reusing one Document object. Destinations of
 * successful copies build up in FilePaths, and FilePath holds the latest one.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Contract.Collection;
using Contract.MVPInterface.ViewModel;
using Contract.Service;
using Contract.Model;
using Contract.Helper;
using Syletec.FenriRen.Workflow;

namespace Behavior.ViewModel
{
    public class ImportViewModel : IImportViewModel
    {
        string _filepath;

        readonly IServiceModel _serviceModel;
        readonly IImportView _view;
        readonly IList<string> _filePaths = new List<string>();

        public string FilePath
        {
            get { return _filepath; }
        }

        public IList<string> FilePaths
        {
            get { return _filePaths; }
        }

        public ImportViewModel(IImportView view)
        {
            _view = view;
            // Resolved once for lookups. Save resolves the service again and needs it to be
            // Data.ServiceModel; otherwise the inserts are skipped but Success is still reported.
            _serviceModel = ObjectInstance.Instance[typeof(IServiceModel)] as IServiceModel;
        }

        public IList<string> GetFileCategories()
        {
            return Categories.Instance.CollectList();
        }

        public IList<string> GetNodeNameIds()
        {
            return _serviceModel.GetAllNodeIdName();
        }

        public string GetNodeName(string id)
        {
            return _serviceModel.GetNodeName(id);
        }

        public void GetNode(string nodeId)
        {
            _view.PopulateProperties(_serviceModel.GetNodeWithDocuments(nodeId));
        }

        public void Save(Document document, IList<string> tags, string nodeId, string filepath)
        {
            try
            {
                // The destination is the node's document folder, a backslash and the title, so
                // folder X with title "a.pdf" gives "X\a.pdf". The source file's name is not used.
                _filepath = Extensions.GetDocumentPath(nodeId) + "\\" + document.Title;
                try
                {
                    // Overwrites any file of that name already at the destination.
                    File.Copy(filepath, _filepath, true);
                    _filePaths.Add(_filepath);
                }
                
                catch (System.Exception ex)
                {
                    // Without its file no document is stored; the view is told why.
                    Debug.Print(ex.Message);
                    throw;
                }

                // Recorded as a wildcard pattern: "*" followed by whatever text GetFileExtension
                // returns.
                Types.Instance.Add(string.Format("*{0}", Extensions.GetFileExtension(filepath)));

                IServiceModel serviceModel = ObjectInstance.Instance[typeof(IServiceModel)] as Data.ServiceModel;

                if (serviceModel != null)
                {
                    serviceModel.InsertDocumentNode(nodeId, document);

                    if (tags != null && tags.Count > 0)
                    {
                        foreach (var tag in tags)
                        {
                            // Each tag is tried on its own. A failure is printed, the remaining
                            // tags still go in, and the import still counts as a success.
                            try
                            {
                                Tags.Instance.Add(tag);
                                serviceModel.InsertDocumentTag(tag, document.DocumentID);
                            }
                            catch (System.Exception ex)
                            {
                                Debug.Print(ex.Message);
                            }
                        }
                    }
                }

                // Success is sent before the history entry is written, so an error from the
                // history call also sends Failed.
                _view.Success();

                WorkFlowHistory.Current.Add(WorkFlowActionType.Created, document.DocumentID, _filepath);
            }
            catch (System.Exception ex)
            {
                _view.Failed(ex);
            }
        }

        public void LoadTags()
        {
            _view.PopulateStoredTags(Tags.Instance.Collect());
        }

        public string GetFilters()
        {
            var types = Types.Instance.Collect();
            // Types "*.pdf" and "*.png" give "Documents or Images|*.pdf;*.png;", and the trailing
            // ';' is then trimmed. With no types the result is "Documents or Images|".
            var filters = types.Aggregate("Documents or Images|", (current, t) => current + string.Format("{0};", t));

            return filters.TrimEnd(';');
        }

        public void SaveFolder(Document document, string nodeId, string path, IList<string> tags)
        {
            var files = GetAllFiles(path);

            foreach (var file in files)
            {
                // The clock may not have moved on since the last file, so each waits for a new id.
                string id;
                do id = System.DateTime.Now.ToString("MMssddffffyyyyhh"); while (id == document.DocumentID);
                // The same Document instance is changed and passed to Save for each file. Its
                // title and file path become the bare file name, not the full path.
                document.DocumentID = id;
                document.Title = file.Text;
                document.FilePath = file.Text;

                Save(document, tags, nodeId, file.FullPath);
            }
        }

        public IList<ListItems> GetAllFiles(string path)
        {
            var items = new List<ListItems>();
            // Subdirectories come before files and are recursed depth-first, so a folder's own
            // files follow the files of its subfolders.
            var entries = Directory.EnumerateDirectories(path).ToList();

            entries.AddRange(Directory.EnumerateFiles(path).ToList());

            foreach (var item in entries)
            {
                var text = Path.GetFileName(item);
                var ext = Extensions.GetFileExtension(item);

                // Anything that isn't an existing directory counts as a file. The cases match the
                // names of the System.IO types that are returned.
                var attachmentType = CheckAttachmentType(item).Name;

                switch (attachmentType)
                {
                    case "File":
                        items.Add(new ListItems
                            {
                                Text = text,
                                ImageKey = ext,
                                FullPath = item
                            });

                        AddFileType(string.Format("*{0}", ext));

                        break;
                    case "Directory":
                        items.AddRange(GetAllFiles(item));
                        break;
                }
            }

            return items;
        }

        void AddFileType(string ext)
        {
            Types.Instance.Add(ext);
        }

        System.Type CheckAttachmentType(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;

            if (!Directory.Exists(path))
                return typeof(File);

            return typeof(Directory);
        }

    }

    public class ListItems
    {
        public string Text { get; set; }
        public string FullPath { get; set; }
        public string ImageKey { get; set; }
        public IList<ListItems> SubItems { get; set; }
        /// <summary>
        /// Reads SubItems directly, so check HasSubItems first when SubItems may be null.
        /// </summary>
        public int Count { get { return SubItems.Count; } }
        public bool HasSubItems
        {
            get { return SubItems != null && SubItems.Count > 0; }
        }
    }
}
