/*
 * Acquires images from a scanner through the WIA common dialog, loads images from files, and
 * tracks a simple scanner state. Initialize must run first so the imaging service is running. Its
 * outcome is recorded in State, as READY or ERROR, and no exception escapes it. Scan creates the
 * dialog on demand and raises Scanning once an image is acquired. It then turns the file data into
 * an Image, releases the COM objects and raises ScanCompleted. Dispose releases any COM objects
 * still held.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

using WIA;
using System.ServiceProcess;
using Contract.MVPInterface.ViewModel;
using Contract.Enum;
using Contract.Service;
using Contract.Helper;
using Syletec.FenriRen.Workflow;

namespace Behavior
{
    public class DocumentServiceHandler : IDocumentService, IDisposable
    {
        WIA.CommonDialog _commonDiag;
        ImageFile _imageFile;
        /// <summary>
        /// Holds the enum's default value until Initialize runs, and changes only through
        /// SetScannerStatus.
        /// </summary>
        SCANNER_STATUS _currentState;

        #region IDocument Implemetation
        ~DocumentServiceHandler()
        {
            Dispose(false);
        }

        public SCANNER_STATUS State
        {
            get { return _currentState; }
        }

        public void Initialize()
        {
            try
            {
                // INIT is set before the service is contacted, so State reads INIT while
                // StartWIAService is still waiting.
                SetScannerStatus(SCANNER_STATUS.INIT);

                StartWIAService();

                SetScannerStatus(SCANNER_STATUS.READY);


            }
            catch
            {
                // Any failure to reach or start the service ends here, for example a service that
                // doesn't exist. Callers learn of it only by checking State.
                SetScannerStatus(SCANNER_STATUS.ERROR);
            }
        }

        public event EventHandler Scanning;
        public event EventHandler ScanCompleted;

        public object Scan()
        {
            Image image = null;

            try
            {
                if (_commonDiag == null)
                    _commonDiag = new WIA.CommonDialog();

                // Passing false as the last argument (CancelError) means a cancelled dialog
                // returns null instead of throwing. The method then returns null and raises no
                // event. The file format comes from the BITMAP_FORMAT configuration entry, and the
                // common UI is shown.
                _imageFile = _commonDiag.ShowAcquireImage(
                   WiaDeviceType.ScannerDeviceType,
                   WiaImageIntent.TextIntent,
                   WiaImageBias.MaximizeQuality,
                   Extensions.Configuration("BITMAP_FORMAT"),
                   false,
                   true,
                   false
                );

                if (_imageFile != null)
                {
                    PublishEvent(Scanning);

                    var imgData = _imageFile.FileData;
                    // The image is decoded from an in-memory copy of the bytes, so no file stays
                    // open. The stream is left undisposed because Image.FromStream needs its
                    // stream for the image's lifetime.
                    image = Image.FromStream(new MemoryStream((byte[])imgData.BinaryData));

                    // The dialog is released and nulled after every scan, so the next Scan builds
                    // a fresh one. _imageFile is nulled so Dispose does not release it a second
                    // time.
                    if (Marshal.IsComObject(_commonDiag)) Marshal.ReleaseComObject(_commonDiag);
                    if (Marshal.IsComObject(_imageFile)) Marshal.ReleaseComObject(_imageFile);
                    if (Marshal.IsComObject(imgData)) Marshal.ReleaseComObject(imgData);

                    _commonDiag = null;
                    _imageFile = null;

                    PublishEvent(ScanCompleted);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return image;
        }

        void PublishEvent(EventHandler eventHandler)
        {
            // With no subscribers the event's delegate is null, and nothing is raised.
            if (eventHandler != null) 
            {
                eventHandler(this, new EventArgs());
            }
        }

        public object Import(string filepath)
        {
            // A missing file is reported as an ArgumentException before loading is tried.
            // Image.FromFile keeps the file locked for as long as the returned image lives.
            if(!File.Exists(filepath))
                throw new ArgumentException("File not exist");

            return Image.FromFile(filepath);
        }

        #endregion

        #region IDisposable Implementation
        private bool _disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // COM objects are released only on the Dispose() path; the finalizer path does
                // nothing.
                if (disposing)
                {
                    if (_commonDiag != null)
                        if (Marshal.IsComObject(_commonDiag)) Marshal.ReleaseComObject(_commonDiag);

                    if (_imageFile != null)
                        if (Marshal.IsComObject(_imageFile)) Marshal.ReleaseComObject(_imageFile);

                    _disposed = true;
                }
            }
        }

        #endregion

        #region Protected Members
        /// <summary>
        /// Only stores the value. Because it is virtual, an override runs on every transition that
        /// Initialize makes.
        /// </summary>
        protected virtual void SetScannerStatus(SCANNER_STATUS status)
        {
            _currentState = status;
        }

        protected virtual void StartWIAService()
        {
            using (var serviceController = new ServiceController("stisvc"))
            {
    	        if (serviceController != null)
                {
                    // Running, StartPending and ContinuePending fall through untouched, so a
                    // service that is already running or starting is left alone.
                    if (serviceController.Status.Equals(ServiceControllerStatus.Stopped) ||
                        serviceController.Status.Equals(ServiceControllerStatus.Paused) ||
                        serviceController.Status.Equals(ServiceControllerStatus.PausePending) ||
				        serviceController.Status.Equals(ServiceControllerStatus.StopPending))
	                {
                        // A paused service is continued; Start only runs a stopped one.
                        if (serviceController.Status.Equals(ServiceControllerStatus.Paused) ||
                            serviceController.Status.Equals(ServiceControllerStatus.PausePending))
                            serviceController.Continue();
                        else
                            serviceController.Start();
                        // Blocks with no timeout until the service reports Running.
                        serviceController.WaitForStatus(ServiceControllerStatus.Running);
                    }
	            }
                serviceController.Close();
            }
        }
        #endregion
    }
}
