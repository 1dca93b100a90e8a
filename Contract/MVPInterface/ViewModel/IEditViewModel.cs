/*
 * Contract for editing one selected child record: load it into SelectedObject, change fields by
 * property name through SetProperty, then persist with Save.
 */
using Contract.Model;

namespace Contract.MVPInterface.ViewModel
{
    public interface IEditViewModel
    {
        SelectedChildObject SelectedObject { get; set; }

        void LoadSelectedChildObject();

        string GetTitle(string documentId);

        string GetDocumentFilePath(string documentId);

        void SetProperty(string propertyName, string value);

        void Save();
    }
}
