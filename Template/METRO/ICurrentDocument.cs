/*
 * Contract for an object that holds a settable document browser form and can close its viewer.
 */
using Template.Forms;

namespace Template.METRO
{
    public interface ICurrentDocument
    {
        DefaultDocumentBrowserForm Document { get; set; }

        void CloseDocumentViewer();
    }
}
