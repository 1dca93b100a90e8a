/*
 * Zips a whole directory into one archive and reports the result to a backup view. Callers set
 * DocumentSource and SavingLocation first, then call BackUpProcess, which adds the directory,
 * saves the archive and calls Success or Failed on the view; it never rethrows an exception.
 */
using System;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using Ionic.Zip;

namespace Behavior.ViewModel
{
    public class BackUpViewModel : IBackUpViewModel
    {
        #region Fields

        private readonly IBackupView _view;
        private string _savingLocation;
        private string _documentSource;

        #endregion Fields

        #region Ctor

        public BackUpViewModel(IBackupView view)
        {
            _view = view;
        }

        #endregion Ctor

        #region Properties

        public string SavingLocation
        {
            get { return _savingLocation; }
            set { _savingLocation = value; }
        }

        public string DocumentSource
        {
            get { return _documentSource; }
            set { _documentSource = value; }
        }

        #endregion Properties

        #region Methods

        public void BackUpProcess()
        {
            try
            {
                using (var zip = new ZipFile())
                {
                    zip.AddDirectory(DocumentSource);
                    zip.Save(SavingLocation);
                }
                // Success is inside the try, so an exception thrown by the view's own Success
                // handler is also caught and reported through Failed.
                _view.Success();
            }
            catch (Exception ex)
            {
                _view.Failed(ex);
            }
        }

        #endregion Methods
    }
}
