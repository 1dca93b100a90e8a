/*
 * Actions on one stored document, each addressed by a childcode plus a document id.
 */
namespace Contract.MVPInterface.ViewModel
{
    public interface IDocBrowserViewModel
    {
        void Remove(string childcode, string docId);

        void Print(string childcode, string docid);

        void Open(string childcode, string docId);
    }
}
