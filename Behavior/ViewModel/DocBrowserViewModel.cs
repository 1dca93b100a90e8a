/*
 * Carries out the document browser's remove, print and open actions for a document that belongs to
 * a child. Each action takes the ServiceModel registered in ObjectInstance, asks it for the
 * document's stored relative path, joins that onto the child's document folder, and then works on
 * the file. An error goes to the view's Failed, and removing and opening also add an entry to the
 * workflow history.
 */
using System;
using System.Diagnostics;


using Behavior.ViewModel;
using Contract.Service;
using Contract.Helper;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using System.IO;
using Syletec.FenriRen.Workflow;
using ServiceModel = Data.ServiceModel;


namespace Behavior.ViewModel
{
    public class DocBrowserViewModel : IDocBrowserViewModel
    {
        private readonly IDocBrowserView _view;

        public DocBrowserViewModel(IDocBrowserView view)
        {
            _view = view;
        }

        /// <summary>
        /// The relative path is read first because the record is deleted next. The record is
        /// removed even when the file is missing or cannot be deleted; a file error is only printed
        /// to debug output. The Deleted history entry is written only after the file is gone. For
        /// child C1 and relative path a.jpeg, the file is the document folder of C1 followed by
        /// \a.jpeg.
        /// </summary>
        public void Remove(string childcode, string docId)
        {
            try
            {
                // With no database loaded, the indexer throws and the view gets Failed; a model of
                // another type gives null and nothing happens.
                var svc = ObjectInstance.Instance[typeof(IServiceModel)] as ServiceModel;


                if (svc != null)
                {
                   var  relativePath = svc.GetDocumentPath(docId);
                    svc.DeleteDocument(docId);

                    if (!string.IsNullOrEmpty(relativePath))
                    {
                        string path = Extensions.GetDocumentPath(childcode) + "\\" + relativePath;

                        if (File.Exists(path))
                        {
                            try
                            {
                                File.Delete(path);

                                WorkFlowHistory.Current.Add(WorkFlowActionType.Deleted, docId, Extensions.GetDocumentPath(childcode) + "\\" + relativePath);
                            }
                            catch (Exception ex)
                            {
                                Debug.Print(ex.Message);
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                _view.Failed(ex);
            }

        }

        #region IDocBrowserViewModel

        private void Print(string filepath)
        {
            var process = new Process()
            {
                StartInfo = new ProcessStartInfo()
                {
                    CreateNoWindow = false,
                    Verb = "print",
                    FileName = filepath
                }
            };

            // Neither process is waited for, so both are released at once.
            using (process)
            using (process.StartInfo.OpenWithShell())
            {
            }
        }

        /// <summary>
        /// Unlike Remove, this does not null-check the model, so a missing or other-typed model
        /// surfaces as an exception passed to Failed.
        /// </summary>
        public void Print(string childcode, string docid)
        {

            try
            {
                var svc = ObjectInstance.Instance[typeof(IServiceModel)] as ServiceModel;
                var path = svc.GetDocumentPath(docid);

                path = string.Format("{0}\\{1}", Extensions.GetDocumentPath(childcode), path);

                Print(path);
            }
            catch (Exception ex)
            {

                _view.Failed(ex);
            }

        }

        public void Open(string childcode, string docId)
        {
            try
            {
                var svc = ObjectInstance.Instance[typeof(IServiceModel)] as ServiceModel;
                var path = svc.GetDocumentPath(docId);

                path = string.Format("{0}\\{1}", Extensions.GetDocumentPath(childcode), path);

                Open(path);

                // Logged only after Open returns without throwing, with the full path.
                WorkFlowHistory.Current.Add(WorkFlowActionType.Viewed, docId, path);
            }
            catch (Exception ex)
            {

                _view.Failed(ex);
            }
        }

        #endregion

        #region Private Members

        private void Open(string filePath)
        {
            // Opens the file with the application associated with its extension; the started
            // process is not waited for, so it is released at once.
            using (filePath.OpenWithShell())
            {
            }
        }

        #endregion

    }
}
