/*
 * Drives the scanning screen. It scans an image through a DocumentServiceHandler, fills the view's
 * lists from the shared category and tag collections and from the registered ServiceModel, and
 * saves a scanned image as a JPEG file together with its document record and tags. The handler's
 * Scanning and ScanCompleted events are raised again with this view model as sender. Methods that
 * use the model need LoadDatabase to have registered one, because the ObjectInstance indexer
 * throws for a missing key.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using Contract.Model;
using Contract.Service;
using Contract.Helper;
using Contract.Collection;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using System.Drawing.Imaging;
using System.Collections.Generic;
using Syletec.FenriRen.Workflow;
using System.IO;
using System.Globalization;
using ServiceModel = Data.ServiceModel;

namespace Behavior.ViewModel
{
    public class ScanViewModel : IScanViewModel
    {
        private readonly IDocumentService _scanner;
        private readonly IScanView _view;
        private string _filepath;

         public string FilePath
         {
             get { return _filepath; }
         }

        /// <summary>
        /// The handler is created and subscribed here, so its events reach listeners only through
        /// the Scanning and ScanCompleted events below.
        /// </summary>
        public ScanViewModel(IScanView view)
        {
            _view = view;
            _scanner = new DocumentServiceHandler();

            _scanner.Scanning += new EventHandler(_scanner_Scanning);
            _scanner.ScanCompleted += new EventHandler(_scanner_ScanCompleted);
        }

        public void InitializeWIA()
        {
            try
            {
                _scanner.Initialize();
            }
            catch(Exception ex)
            {
                _view.Failed(ex);
            }          
        }

        public void Dispose()
        {
            _scanner.Dispose();
        }

        /// <summary>
        /// A scan result that is not an Image reaches the view as null.
        /// </summary>
        public void Scan()
        {
            try
            {
                _view.LoadImage(_scanner.Scan() as Image);
            }
            catch (Exception ex)
            {
                _view.Failed(ex);
            }
        }

        void _scanner_ScanCompleted(object sender, EventArgs e)
        {
            if (ScanCompleted != null)
                ScanCompleted(this, EventArgs.Empty);
        }

        void _scanner_Scanning(object sender, EventArgs e)
        {
            if (Scanning != null)
                Scanning(this, EventArgs.Empty);
        }

        public void LoadCategory()
        {
            _view.PopulateCategories(Categories.Instance.CollectList());
        }

        public void LoadTags()
        {
            _view.PopulateTags(Tags.Instance.Collect());
        }

        public void LoadChildCodes()
        {
            var svc = ObjectInstance.Instance[typeof(IServiceModel)] as ServiceModel;

            if (svc != null)
                _view.PopulateChildCodes(svc.GetAllNodeIdName());
        }

        public void GetNode(string nodeId)
        {
            var svc = ObjectInstance.Instance[typeof(IServiceModel)] as ServiceModel;

            if (svc != null)
                _view.PopulateProperties(svc.GetNodeWithDocuments(nodeId));
        }

        /// <summary>
        /// Offers the first name from Untitled-1 to Untitled-1000 that has no matching .jpeg file
        /// in the child's folder. For example, if Untitled-1 and Untitled-2 exist, the view gets
        /// Untitled-3. If all 1000 exist, the view gets no title.
        /// </summary>
        public void SetImageTitle(string childcode)
        {
            for (int i = 1; i <= 1000; i++)
            {
               string title = string.Format("Untitled-{0}", i.ToString(CultureInfo.InvariantCulture));

                if (File.Exists(string.Format("{0}\\{1}.jpeg", Extensions.GetDocumentPath(childcode), title)))
                    continue;

                _view.PopulateImageTitle(title);

                break;
            }
        }

        /// <summary>
        /// Writes JPEG data whatever the path's extension, records that extension as a pattern in
        /// Types, then stores the document under the child and adds each tag. A tag that fails is
        /// printed to debug output and the rest continue. Success is reported before the Created
        /// history entry is written, and any earlier failure, including the file write, goes to
        /// Failed instead.
        /// </summary>
        public void Save(System.Drawing.Image image, Document document, IList<string> tags, string childcode, string filepath)
        {

            try
            {
                // Kept even if the write below fails, so FilePath shows the last path attempted.
                _filepath = filepath;

                using (var stream = File.Create(filepath))
                    image.Save(stream, ImageFormat.Jpeg);

                Types.Instance.Add(string.Format("*{0}", filepath.GetFileExtension()));

                var svc = ObjectInstance.Instance[typeof(IServiceModel)] as ServiceModel;

                if (svc != null)
                {

                    svc.InsertDocumentNode(childcode, document);

                    if (document != null && tags != null && tags.Count > 0)
                    {
                        foreach (string tag in tags)
                        {
                            try
                            {
                                Tags.Instance.Add(tag);
                                svc.InsertDocumentTag(tag, document.DocumentID);
                            }
                            catch (Exception ex)
                            {
                                Debug.Print(ex.Message);
                            }
                        }
                    }
                }

                _view.Success();

                WorkFlowHistory.Current.Add(WorkFlowActionType.Created, document.DocumentID, _filepath);
            }
            catch (Exception ex)
            {
                _view.Failed(ex);
            }

        }


        #region IScanViewModel Members

        public event EventHandler Scanning;

        public event EventHandler ScanCompleted;

        /// <summary>
        /// Gives an empty string when the registered model is not a ServiceModel.
        /// </summary>
        public string GetNodeName(string id)
        {
            var svc = ObjectInstance.Instance[typeof(IServiceModel)] as ServiceModel;

            return svc != null ? svc.GetNodeName(id) : string.Empty;
        }


        #endregion


    }
}
