/*
 * Provides a WinForms base window that, when built with a service, loads categories, tags, file
 * types and filters from the application settings into shared singleton collections. It also adds
 * the service's tags and categories, and writes any later change to those collections back to the
 * settings at once. Derived forms call CollectParents to fetch the parent/child tree, create its
 * folders and raise Ready, then read the result through AssignCollectionToTreeView or
 * GetParentChild. Selection events from the import observer are passed to the parent-child form so
 * its tree follows the selected node. FormCollection is a dictionary of named forms whose Add
 * ignores entries already present.
 */
using Contract.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Contract.Service;
using System.Windows.Forms;
using Contract.Observer;
using Contract.Collection;
using Template.Properties;
using Contract.Event;
using Contract.Helper;
using Template.Forms;
using System.Collections.ObjectModel;

namespace Template.Base
{
    /// <summary>
    /// Derived forms are expected to assign the protected child-form fields; of these, only
    /// _parentchild is read here, by the import selection handler.
    /// </summary>
    public class BaseForm : Form
    {
        protected delegate void ReadyDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised at the end of CollectParents without a null check, so a handler must be attached
        /// before that call.
        /// </summary>
        protected event ReadyDelegate Ready;
        protected IServiceContract Service {
            get {
                return _service;
            }
        }
        protected ObservableCollection<Parent> ParentsCollection {
            get {
                return _parents;
            }
        }
        /// <summary>
        /// Null when the parameterless constructor is used; only the service constructor creates
        /// the FormCollection.
        /// </summary>
        public IDictionary<String, Form> FormCollections {
            get {
                return _formCollections;
            }
        }

        /// <summary>
        /// Left null here and filled by derived forms; _parentchild must be set before any import
        /// selection event arrives.
        /// </summary>
        protected DefaultDocumentBrowserForm _documentBrowser = null;
        protected DefaultDocumentViewForm _documentView = null;
        protected DefaultPropertyForm _property = null;
        protected DefaultParentChildForm _parentchild = null;

        private IServiceContract _service = null;
        private ObservableCollection<Parent> _parents = null;
        private IDictionary<String, Form> _formCollections = null;
        private Form _introForm = null;

        /// <summary>
        /// Sets only the centred start position, so Service, ParentsCollection and FormCollections
        /// stay null and no collection or observer is hooked up.
        /// </summary>
        public BaseForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Chaining to this() applies the centred position first, then the shared collections load
        /// in the order categories, tags, types, filters. The service must be a
        /// Behavior.ServiceBehavior, since tags and categories are fetched through that type.
        /// </summary>
        public BaseForm(IServiceContract service) : this()
        {
            _service = service;
            _formCollections = new FormCollection();
            InitCategories();
            InitTags();
            InitTypes();
            InitFilters();

            // From here on import selection events drive _parentchild, so that field must be
            // assigned before one is raised.
            ImportObserver.Instance.PropertyChanged += BaseForm_PropertyChanged;
        }

        private void InitFilters()
        {
            // Filters come only from settings; unlike tags and categories, nothing is added from
            // the service.
            Contract.Collection.DocumentFilter.Instance.Initialize(Settings.Default.FILTERS);
            Contract.Collection.DocumentFilter.Instance.CollectionChanged += BaseForm_CollectionChanged;
        }
        private void InitTypes()
        {
            Contract.Collection.Types.Instance.Initialize(Settings.Default.FILETYPES);
            Contract.Collection.Types.Instance.CollectionChanged += BaseForm_CollectionChanged;
        }
        private void InitTags()
        {
            Contract.Collection.Tags.Instance.Initialize(Settings.Default.TAGS);
            // Stored tags load first, then the service's tags are added, and the handler is
            // attached last, so this loading cannot trigger it.
            Contract.Collection.Tags.Instance.AddRange((_service as Behavior.ServiceBehavior).GetAllTags());
            Contract.Collection.Tags.Instance.CollectionChanged += BaseForm_CollectionChanged;
        }
        private void InitCategories()
        {
            Contract.Collection.Categories.Instance.Initialize(Settings.Default.CATEGORIES);
            Contract.Collection.Categories.Instance.AddRange((_service as Behavior.ServiceBehavior).GetAllCategories());
            Contract.Collection.Categories.Instance.CollectionChanged += BaseForm_CollectionChanged;
        }

        void BaseForm_PropertyChanged(object sender, SelectedChildEventArgs e)
        {
            // Expects the args to be ChildcodeEventArgs, otherwise the cast throws
            // InvalidCastException; the node is picked by child code and document ID.
            _parentchild.SelectNode(((ChildcodeEventArgs)e).Childcode, e.DocumentID);
        }

        /// <summary>
        /// Four overloads share this name; C# picks each by the delegate type of the
        /// CollectionChanged event it is attached to in the Init methods. Each copies the
        /// collection's new value into the matching setting and saves at once, so changes persist
        /// without waiting for the form to close.
        /// </summary>
        private void BaseForm_CollectionChanged(object sender, Contract.Collection.Tags.TagChangedEventArgs e)
        {
            Settings.Default.TAGS = e.Tags;
            Settings.Default.Save();
        }

        private void BaseForm_CollectionChanged(object sender, Contract.Collection.DocumentFilter.DocumentFilterChangedEventArgs e)
        {
            Settings.Default.FILTERS = e.Filters;
            Settings.Default.Save();

            // Only a filter change also reloads the open browsers so they apply the new filters;
            // the other collections trigger no reload.
            BrowserObserver.Instance.ReloadBrowsers();
        }
        private void BaseForm_CollectionChanged(object sender, Contract.Collection.Types.TypesChangedEventArgs e)
        {
            Settings.Default.FILETYPES = e.Types;
            Settings.Default.Save();
        }
        private void BaseForm_CollectionChanged(object sender, Contract.Collection.Categories.CategoryChangedEventArgs e)
        {
            Settings.Default.CATEGORIES = e.Categories;
            Settings.Default.Save();
        }

        protected void StartIntro()
        {
            // A new intro form is built only when none exists or the last one was disposed,
            // because StopIntro disposes it and a disposed form cannot be shown again.
            if (_introForm == null || _introForm.IsDisposed)
                _introForm = new IntroductionForm();
            _introForm.Show();
        }
        protected void StopIntro()
        {
            // Requires an earlier StartIntro, since _introForm starts null; after this call, the
            // next StartIntro builds a fresh form.
            _introForm.Close();
            _introForm.Dispose();
        }


        protected void SetDBConnection(String path, String name)
        {
            MessageBox.Show(this, "Changing database successful.");

            // Cancelling keeps the application running; OK hands over to RestartApplication.
            if (MessageBox.Show(this, "This action needs to restart the application.\r\ndo you want to continue?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Contract.Helper.Extensions.RestartApplication();
            }
        }

        protected virtual void CollectParents()
        {
            // _parents must be assigned before CreateListFolder, which reads it, and Ready is
            // raised last so its handlers see both the filled collection and the created folders.
            _parents = ((Behavior.ServiceBehavior)_service).GetAllParentsAndChilds().ToObservableCollection();

            CreateListFolder();

            Ready(this, new EventArgs());
        }

        protected virtual void CreateListFolder()
        {
            // Folders are made from a list copy of the parents, with the application settings
            // passed along.
            _parents.ToList().CreateFolders(Settings.Default);
        }

        protected void AssignCollectionToTreeView(ref TreeView tree, ImageList images)
        {
            // tree is passed by reference so the extension can assign it; CollectParents must run
            // first or _parents is null.
            _parents.ToList().ToTreeView(ref tree, images);
        }

        protected IList<Parent> GetParentChild()
        {
            // Returns a new list on each call, so callers may add or remove items without touching
            // ParentsCollection, though the Parent objects themselves are shared.
            return _parents.ToList<Parent>();
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "BaseForm";
            this.Text = "FenriRen - Document Scanner System";
            this.ResumeLayout(false);
        }

        protected TForm CreateForm<TForm>(String text, String name, Form parent, SelectedChildObject child = null)
        {
            TForm ret = default(TForm);
            // Only DefaultDocumentBrowserForm is built, with the given caption, name and MDI
            // parent; for any other TForm the default value is returned, which is null for form
            // types.
            if (typeof(TForm).Equals(typeof(Forms.DefaultDocumentBrowserForm)))
            {
                ret = Contract.Helper.Cast.To<TForm>(new DefaultDocumentBrowserForm()
                {
                    Text = text,
                    Name = name,
                    MdiParent = parent
                });
            }
            return ret;
        }

        private Action<Node> _changeProperty;
        protected Action<Node> ChangeProperty
        {
            get
            {
                return _changeProperty;
            }
            set
            {
                _changeProperty = value;
            }
        }

    }

    /// <summary>
    /// Wraps a Dictionary&lt;String, Form&gt; and forwards most calls to it; the difference is that
    /// both Add overloads skip entries already present instead of throwing.
    /// </summary>
    public class FormCollection : IDictionary<String, Form>
    {
        private IDictionary<String, Form> _collection = null;
        public FormCollection()
        {
            _collection = new Dictionary<String, Form>();
        }
        #region IDictionary<String,Form> Members

        /// <summary>
        /// For example, adding the key "browser" twice keeps the first form and drops the second
        /// without error; use the indexer to replace a form.
        /// </summary>
        public void Add(String key, Form value)
        {
            if (ContainsKey(key))
            {
                // dont add
            }
            else
            {
                _collection.Add(key, value);
            }
        }

        public bool ContainsKey(String key)
        {
            return _collection.ContainsKey(key);
        }

        public ICollection<String> Keys
        {
            get { return _collection.Keys; }
        }

        public bool Remove(String key)
        {
            // Returns false for an absent key without calling the inner dictionary, which gives
            // the same result Dictionary.Remove would.
            bool succeed = false;
            if (ContainsKey(key))
                succeed = _collection.Remove(key);
            return succeed;
        }

        public bool TryGetValue(String key, out Form value)
        {
            return _collection.TryGetValue(key, out value);
        }

        public ICollection<Form> Values
        {
            get { return _collection.Values; }
        }

        /// <summary>
        /// Unlike Add, the setter overwrites an existing key, and the getter throws
        /// KeyNotFoundException for a missing one.
        /// </summary>
        public Form this[String key]
        {
            get
            {
                return _collection[key];
            }
            set
            {
                _collection[key] = value;
            }
        }

        #endregion

        #region ICollection<KeyValuePair<string,Form>> Members

        public void Add(KeyValuePair<String, Form> item)
        {
            // This check compares the whole key/value pair, not just the key.
            if (Contains(item))
            {
                // dont add
            }
            else
            {
                _collection.Add(item);
            }
        }

        public void Clear()
        {
            _collection.Clear();
        }

        public bool Contains(KeyValuePair<String, Form> item)
        {
            return _collection.Contains(item);
        }

        public void CopyTo(KeyValuePair<String, Form>[] array, int arrayIndex)
        {
            _collection.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _collection.Count; }
        }

        public bool IsReadOnly
        {
            get { return _collection.IsReadOnly; }
        }

        public bool Remove(KeyValuePair<String, Form> item)
        {
            bool succeed = false;
            if (Contains(item))
            {
                succeed = _collection.Remove(item);
            }
            return succeed;
        }

        #endregion

        #region IEnumerable<KeyValuePair<string,Form>> Members

        public IEnumerator<KeyValuePair<String, Form>> GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        #endregion

    }
}
