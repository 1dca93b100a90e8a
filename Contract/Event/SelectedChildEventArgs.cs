/*
 * Adds a document ID to the child-code event data; the zero- and one-argument constructors leave
 * DocumentID null, and the two-argument one sets both values.
 */
namespace Contract.Event
{
    public class SelectedChildEventArgs : ChildcodeEventArgs
    {
        private string _documentid;

        public SelectedChildEventArgs() { }

        public SelectedChildEventArgs(string childcode)
            : base(childcode) { }

        public SelectedChildEventArgs(string childcode, string documentid)
            : base(childcode) { _documentid = documentid; }

        public string DocumentID
        {
            get { return _documentid; }
            set { _documentid = value; }
        }
    }
}
