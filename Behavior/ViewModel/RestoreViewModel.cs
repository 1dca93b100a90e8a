/*
 * Restores backed-up files by extracting a zip archive into a chosen folder. DocumentSource and
 * SavingLocation must be set before RestoreProcess runs. Each entry is extracted only if its path
 * stays inside the target folder, and it overwrites any file already there.
 */
using System;
using System.IO;
using Ionic.Zip;

using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;

namespace Behavior.ViewModel
{
    public class RestoreViewModel : IRestoreViewModel
    {
        IRestoreView _view;
        private string _documentSource;
        private string _savingLocation;

        public RestoreViewModel(IRestoreView view)
        {
            _view = view;
        }

        #region IRestoreViewModel Members

        public string DocumentSource
        {
            get
            {
                return _documentSource;
            }
            set
            {
                _documentSource = value;
            }
        }

        public string SavingLocation
        {
            get
            {
                return _savingLocation;
            }
            set
            {
                _savingLocation = value;
            }
        }

        public void RestoreProcess()
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(DocumentSource))
                {
                    // A failing or skipped entry does not stop the others, and Success is still
                    // reported; only failing to open the archive reports Failed.
                    foreach (ZipEntry e in zip)
                    {
                        try
                        {
                            if (!IsInsideFolder(SavingLocation, e.FileName))
                                continue;

                            e.Extract(SavingLocation, ExtractExistingFileAction.OverwriteSilently);
                        }
                        catch 
                        {
                        }
                    }
                }

                _view.Success();
            }
            catch (Exception ex)
            {
                _view.Failed(ex);
            }
        }

        #endregion

        /// <summary>
        /// Resolves both paths to full form and checks that the entry lands under the folder. With
        /// folder C:\Restore the root becomes C:\Restore\, so docs\a.jpg gives
        /// C:\Restore\docs\a.jpg and passes, while ..\x.txt gives C:\x.txt and fails. The added
        /// separator keeps C:\RestoreOld from matching, and an empty folder means the current
        /// directory.
        /// </summary>
        private static bool IsInsideFolder(string folder, string entryName)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;

            string target = Path.GetFullPath(Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

    }
}
