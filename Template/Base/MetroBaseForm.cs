/*
 * Sets up the same settings-backed state as BaseForm on a MetroFramework MetroForm base: the
 * service constructor loads categories, tags, file types and filters into shared singleton
 * collections and saves each change back to the application settings. CollectParents here also
 * loads all nodes from the service into Nodes, creates folders from those nodes rather than from
 * the parents, and then raises Ready. Selection events from the import observer are passed to the
 * parent-child form, and FormCollection from BaseForm.cs holds the named forms.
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
using MetroFramework.Forms;

namespace Template.Base
{
    /// <summary>
    /// Derived forms must assign _parentchild before an import selection event arrives, and attach
    /// a Ready handler before calling CollectParents.
    /// </summary>
    public class MetroBaseForm : MetroForm
    {
        protected delegate void ReadyDelegate(object sender, EventArgs e);
        protected event ReadyDelegate Ready;
        protected IServiceContract Service
        {
            get
            {
                return _service;
            }
        }
        protected ObservableCollection<Parent> ParentsCollection
        {
            get
            {
                return _parents;
            }
        }
        public IDictionary<String, Form> FormCollections
        {
            get
            {
                return _formCollections;
            }
        }

        protected DefaultDocumentBrowserForm _documentBrowser = null;
        protected DefaultDocumentViewForm _documentView = null;
        protected DefaultPropertyForm _property = null;
        protected DefaultParentChildForm _parentchild = null;

        private IServiceContract _service = null;
        private ObservableCollection<Parent> _parents = null;
        private IDictionary<String, Form> _formCollections = null;
        private Form _introForm = null;

        /// <summary>
        /// Stays null until CollectParents fills it; CreateListFolder reads it, so an override of
        /// CollectParents must set it before calling the base CreateListFolder.
        /// </summary>
        protected IList<Node> Nodes { get; set; }

        public MetroBaseForm()
        {
            // base.StartPosition is the same property as StartPosition; only the centring is set,
            // so this constructor leaves the service, collections and FormCollections null.
            base.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The service must be a Behavior.ServiceBehavior, because tags, categories, nodes and
        /// parents are all fetched through that type.
        /// </summary>
        public MetroBaseForm(IServiceContract service) : this()
        {
            _service = service;
            _formCollections = new FormCollection();
            InitCategories();
            InitTags();
            InitTypes();
            InitFilters();

            ImportObserver.Instance.PropertyChanged += BaseForm_PropertyChanged;
        }

        private void InitFilters()
        {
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
            // attached last, so it reacts only to later edits.
            Contract.Collection.Tags.Instance.AddRange(((Behavior.ServiceBehavior)_service).GetAllTags());
            Contract.Collection.Tags.Instance.CollectionChanged += BaseForm_CollectionChanged;
        }
        private void InitCategories()
        {
            Contract.Collection.Categories.Instance.Initialize(Settings.Default.CATEGORIES);
            Contract.Collection.Categories.Instance.AddRange(((Behavior.ServiceBehavior)_service).GetAllCategories());
            Contract.Collection.Categories.Instance.CollectionChanged += BaseForm_CollectionChanged;
        }

        void BaseForm_PropertyChanged(object sender, SelectedChildEventArgs e)
        {
            // Throws InvalidCastException unless the args are ChildcodeEventArgs; the node is
            // selected by child code and document ID.
            _parentchild.SelectNode(((ChildcodeEventArgs)e).Childcode, e.DocumentID);
        }

        /// <summary>
        /// Overloads are chosen by each event's delegate type, and each saves its setting
        /// immediately after the change.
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

            // Only filter changes also reload the open browsers.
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

        }
        protected void StopIntro()
        {

        }


        protected void SetDBConnection(String path, String name)
        {
            MessageBox.Show(this, "Changing database successful.");

            // Cancelling keeps the application running; OK restarts it through RestartApplication.
            if (MessageBox.Show(this, "This action needs to restart the application.\r\ndo you want to continue?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Contract.Helper.Extensions.RestartApplication();
            }
        }

        /// <summary>
        /// This fills Nodes, which the folders are made for, and _parents, which
        /// AssignCollectionToTreeView and GetParentChild read. Ready must have a subscriber.
        /// </summary>
        protected virtual void CollectParents()
        {
            // Nodes must be set before CreateListFolder, which builds folders from it and not from
            // _parents.
            Nodes = ((Behavior.ServiceBehavior)_service).GetAllNodes();
            _parents = ((Behavior.ServiceBehavior)_service).GetAllParentsAndChilds().ToObservableCollection();

            CreateListFolder();

            Ready(this, new EventArgs());
        }

        protected virtual void CreateListFolder()
        {
            // Uses the node list directly, unlike BaseForm, which builds folders from a copy of
            // the parents.
            Nodes.CreateFolders(Settings.Default);
        }

        protected void AssignCollectionToTreeView(ref TreeView tree, ImageList images)
        {
            // CollectParents must run first or _parents is null; tree is passed by reference so
            // the extension can assign it.
            _parents.ToList().ToTreeView(ref tree, images);
        }

        protected IList<Parent> GetParentChild()
        {
            // Returns a fresh list on each call; the Parent objects in it are shared with
            // ParentsCollection.
            return _parents.ToList<Parent>();
        }
        protected TForm CreateForm<TForm>(String text, String name, Form parent, SelectedChildObject child = null)
        {
            TForm ret = default(TForm);
            // Only DefaultDocumentBrowserForm is built; any other TForm yields its default value,
            // which is null for form types.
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

}
