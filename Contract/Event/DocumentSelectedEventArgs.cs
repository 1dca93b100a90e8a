/*
 * Carries a selected document node to event handlers, optionally with its file path and title. The
 * file's icon is worked out from the path's extension whenever it is asked for.
 */
using System;
using System.Drawing;
using Contract.Helper;
using Contract.Model;

namespace Contract.Event
{
    public class DocumentSelectedEventArgs : EventArgs
    {
        private readonly Node _node;

        /// <summary>
        /// This stays empty rather than null when the node-only constructor is used, and likewise
        /// for the title.
        /// </summary>
        private readonly String _file = String.Empty;

        private readonly String _title = String.Empty;

        public DocumentSelectedEventArgs(Node node)
        {
            _node = node;
        }

        public DocumentSelectedEventArgs(Node node, String file, String title)
        {
            _node = node;
            _file = file;
            _title = title;
        }

        public Node Node
        {
            get
            {
                return _node;
            }
        }

        public String FilePath
        {
            get
            {
                return _file;
            }
        }

        public Icon Icon
        {
            get
            {
                // The icon is recomputed on every read, by taking the extension of the stored path
                // and looking up its icon.
                return Extensions.GetIconByExtension(Extensions.GetFileExtension(_file));
            }
        }

        public String Title
        {
            get
            {
                return _title;
            }
        }
    }
}
