/*
 * Fills WinForms tree, list and combo controls from model data.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Contract.Model;

namespace Contract.Service
{
    public interface IPopulate
    {
        /// <summary>
        /// Because the parameter is out, the implementation must assign a control before it
        /// returns, and any control the caller already held in that variable is replaced rather
        /// than filled.
        /// </summary>
        void PopulateTreeView(out TreeView tree, IList<Parent> data);

        void PopulateListView(out ListView list, IList<Document> data);

        void PopulateComboBox(out ComboBox box, string[] data);
    }
}
