/*
 * Edits the fields of one selected record and its document for an edit view, then writes the
 * changes through the shared IServiceModel. SelectedObject must be set before
 * LoadSelectedChildObject, SetProperty or Save, since each of them reads it. SetProperty writes
 * most fields straight onto the selected object. The document id and title are kept in fields of
 * their own, which Save applies separately. The first edit enables saving in the view, and Save
 * reports either Success or Failed to it.
 */
using System;
using System.Linq;
using Contract.Service;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using Contract.Model;

namespace Behavior.ViewModel
{
    public class EditViewModel : IEditViewModel
    {
        /// <summary>
        /// Pending title; when empty, Save writes back the stored document's title.
        /// </summary>
        string _documentTitle;
        /// <summary>
        /// Pending new document id; when empty, or equal to the current id ignoring case, Save does
        /// no rename.
        /// </summary>
        string _documentId;
        SelectedChildObject _selectedObject;

        readonly IEditView _view;
        /// <summary>
        /// Never reset to false, so the view is told to enable saving at most once per instance.
        /// </summary>
        bool _enableSave;

        public EditViewModel(IEditView view)
        {
            _view = view;
        }

        public SelectedChildObject SelectedObject
        {
            get { return _selectedObject; }
            set { _selectedObject = value; }
        }

        public void LoadSelectedChildObject()
        {
            _view.PopulateProperties(_selectedObject);
        }

        Document GetDocument(string documentId)
        {
            // Matches ids exactly and case-sensitively, takes the first match, and gives null when
            // none matches.
            return _selectedObject.GetDocuments().Where(s => s.DocumentID.Equals(documentId)).FirstOrDefault();
        }

        public string GetTitle(string documentId)
        {
            var document = GetDocument(documentId);

            if (document != null)
                return document.Title;

            return string.Empty;
        }

        public string GetDocumentFilePath(string documentId)
        {
            var document = GetDocument(documentId);

            if (document != null)
                return document.FilePath;

            return string.Empty;
        }

        public void SetProperty(string propertyName, string value)
        {
            // Names must match exactly, including case. An unknown name changes nothing but still
            // enables saving, because the check below runs on every call.
            switch (propertyName)
            {
                case "DocumentID":
                    _documentId = value;
                    break;
                case "Address1":
                    _selectedObject.Address1 = value;
                    break;
                case "Address2":
                    _selectedObject.Address2 = value;
                    break;
                case "Address3":
                    _selectedObject.Address3 = value;
                    break;
                case "Address4":
                    _selectedObject.Address4 = value;
                    break;
                case "Email":
                    _selectedObject.Email = value;
                    break;
                case "HomeTelephone":
                    _selectedObject.HomeTelephone = value;
                    break;
                case "HomeMobile":
                    _selectedObject.HomeMobile = value;
                    break;
                case "Title":
                    _documentTitle = value;
                    break;
                case "DocumentReference":
                    _selectedObject.DocumentReference = value;
                    break;
                case "DocumentDate":
                    _selectedObject.DocumentDate = value;
                    break;
                case "DocumentScanDate":
                    _selectedObject.DateScanned = value;
                    break;
                case "Memo":
                    _selectedObject.Memo = value;
                    break;
            }

            if (!_enableSave)
            {
                _enableSave = true;
                _view.EnableSave(_enableSave);
            }

        }

        public void Save()
        {
            try
            {
                var dataSource = ObjectInstance.Instance[typeof(IServiceModel)] as IServiceModel;

                // Each null field is sent as a single space rather than null.
                dataSource.UpdateParent(_selectedObject.ParentCode, _selectedObject.HomeMobile ?? " ", _selectedObject.HomeTelephone ?? " ", _selectedObject.Email ?? " ", _selectedObject.Address1 ?? " ", _selectedObject.Address2 ?? " ", _selectedObject.Address3 ?? " ", _selectedObject.Address4 ?? " ");

                // The stored title is the fallback. If the view never set "Title", _documentTitle
                // is null and the existing title is written back unchanged.
                var title = GetTitle(_selectedObject.DocumentRefNumber);
                title = (string.IsNullOrEmpty(_documentTitle)) ? title : _documentTitle;

                dataSource.UpdateDocument(_selectedObject.DocumentRefNumber ?? " ", title ?? " ", _selectedObject.DocumentReference ?? " ", _selectedObject.Memo ?? " ", _selectedObject.DocumentDate ?? " ", _selectedObject.DateScanned ?? " ");

                // The rename runs after the parent and document updates, so those use the old id.
                // An old id "A1" with a new "a1" is skipped as equal; a new "A2" triggers
                // UpdateDocumentId.
                if (!string.IsNullOrEmpty(_documentId) && !_documentId.Equals(_selectedObject.DocumentRefNumber, StringComparison.InvariantCultureIgnoreCase))
                {
                    var newId = _documentId;

                    newId = (string.IsNullOrEmpty(_documentId)) ? _selectedObject.DocumentRefNumber : _documentId;

                    Exception exception = null;

                    // Failure comes back through the ref parameter rather than as a thrown error.
                    // A non-null exception sends Failed and skips Success, but the earlier updates
                    // have already been made.
                    dataSource.UpdateDocumentId(_selectedObject.DocumentRefNumber, newId, ref exception);

                    if (exception != null)
                    {
                        _view.Failed(exception);
                        return;
                    }
                }

                _view.Success();
            }
            catch (Exception ex)
            {
                // Thrown errors land here, including a null SelectedObject or a service model that
                // isn't registered.
                _view.Failed(ex);
            }
        }
    }
}
