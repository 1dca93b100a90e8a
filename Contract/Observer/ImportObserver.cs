using System;
using Contract.Event;

namespace Contract.Observer
{
    /// <summary>
    /// Tells the main window which node, and which of its documents, a screen has just stored, so
    /// the tree can select it.
    /// </summary>
    public class ImportObserver
    {
        public event EventHandler<SelectedChildEventArgs> PropertyChanged;

        private static ImportObserver _instance;

        private ImportObserver() { }

        public static ImportObserver Instance
        {
            get { return _instance ?? (_instance = new ImportObserver()); }
        }

        public void Notify(string nodeId, string documentId)
        {
            EventHandler<SelectedChildEventArgs> handler = PropertyChanged;
            if (handler != null) handler(this, new SelectedChildEventArgs(nodeId, documentId));
        }
    }
}
