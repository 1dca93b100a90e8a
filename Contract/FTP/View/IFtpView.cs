/*
 * Operations the FTP view model calls on its window. They cover remote listings, the upload tree,
 * icons keyed by extension, progress and log output, the back and upload buttons, and a new-folder
 * dialog that receives a ValidateNameDelegate. ExtensionExistInList lets callers add each
 * extension's icon only once.
 */
using System.Collections.Generic;
using System.Drawing;
using Contract.FTP.Model;
using Contract.FTP.ViewModel;

namespace Contract.FTP.View
{
    public interface IFtpView
    {
        void ShowFtpDirectory(IList<FtpObjectModel> ftpItems);
        void PopulateImageList(IDictionary<string, Icon> icons);
        void ChangeDirectory(string directory);
        void BackButtonEnability(bool enability);
        void UploadEnability(bool enability);
        void PopulateTreeView(IList<FtpAttachmentItem> uploadItems);
        void SetSizeText(string size);
        void UpdateProgress();
        void SetProgress(float progress);
        void SetLogMessage(string message);
        void MessageBox(string message);
        void DisposeDirectoryForm();
        string GetDirectoryInputName();
        void CreateDirectoryForm(ValidateNameDelegate validateNameDelegate);
        bool ExtensionExistInList(string extension);
        void AddExtensionInList(string extension, Icon icon);
    }
}
