/*
 * Contract for finding, selecting, deleting and searching Node items by string id, refreshing a
 * tree, and closing a browser by id.
 */
using Contract.Model;
using System.Windows.Forms;

namespace Template.METRO
{
    public interface INodeData
    {
        void CloseDocumentBrowser(string id);

        /// <summary>
        /// The nodes list is optional and defaults to null when omitted.
        /// </summary>
        Node GetNode(string id, System.Collections.Generic.IList<Node> nodes = null);

        Node GetNodeOnly(string id);

        void SelectedNode(string id, string documentId = "");

        void RefreshTree();

        void DeleteNode(string id);

        System.Collections.Generic.IList<Node> SearchNode(string key);
    }
}
