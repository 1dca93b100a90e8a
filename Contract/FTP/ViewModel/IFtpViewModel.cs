/*
 * Operations an FTP window calls on its view model, plus ValidateNameDelegate for the new-folder
 * dialog; FtpViewModel's version returns true when the name already exists remotely.
 */
using System.Collections.Generic;

namespace Contract.FTP.ViewModel
{
    public delegate bool ValidateNameDelegate(string directory);

    public interface IFtpViewModel
    {
        string CurrentDirectory { get; }
        void AddFiles(IList<string> attachments);
        void GetFileSize(IList<string> attachments);
        void Upload();
        void GetDirectoryList(string directory);
        bool TryConnect();
        void RequestForDirectory(string directory);
        void Back();
        void Refresh();
        void GetUploadFiles();
        void CreateNewDirectory();
        void Delete(string directory);
    }
}
