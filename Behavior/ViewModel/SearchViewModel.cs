/*
 * A view model for a search screen that caches documents and tags from the service model and
 * pushes filtered results to the view. LoadRecords must run first: every search, category and icon
 * method does nothing while the document cache is null. ChangeCategory fills the view's option
 * list with the distinct values of one field, and SearchDocument or SearchByDate then filters the
 * cached documents by a chosen value or a range. Each of these searches stores its matches as the
 * last results and rebuilds the tag filter from their document ids. SearchByTags narrows those
 * last results using the tags loaded by LoadTags.
 */
namespace Behavior.ViewModel
{
    using Contract;
    using Contract.Collection;
    using Contract.Helper;
    using Contract.Model;
    using Contract.MVPInterface.View;
    using Contract.MVPInterface.ViewModel;
    using Contract.Repository;
    using Contract.Service;
    using Data;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class SearchViewModel : ISearchViewModel
    {
        #region Field(s)

        /// <summary>
        /// Resolved from the ObjectInstance registry and cast with as, so a registered object that
        /// is not a ServiceModel leaves this null.
        /// </summary>
        private readonly IServiceModel _svcModel = null;

        private readonly ISearchView _view = null;
        
        /// <summary>
        /// Every document from GetAllNodeDocuments. It stays null until LoadRecords succeeds, and
        /// the public search methods skip their work while it is null.
        /// </summary>
        private IList<SearchDocumentObject> _results = null;

        /// <summary>
        /// Tags per document, loaded by LoadTags. They feed the filter list and the document lookup
        /// in SearchByTags.
        /// </summary>
        private IList<SearchTagObject> _tags = null;

        /// <summary>
        /// The most recent SearchDocument or SearchByDate matches. SearchByTags picks documents
        /// from it and falls back to it when nothing matches.
        /// </summary>
        private IList<SearchDocumentObject> _lastResults = null;

        /// <summary>
        /// Fetched on the first "tag" category and kept afterwards. SearchDocument's tag case reads
        /// it, so ChangeCategory("tag") has to come first.
        /// </summary>
        private IList<DocumentTag> _documentTags = null;

        /// <summary>
        /// Service categories merged with local ones, built on the first "file category" request.
        /// </summary>
        private IList<string> _fileCategories = null;
        #endregion

        public SearchViewModel(ISearchView view)
        {
            this._view = view;
            this._svcModel = ObjectInstance.Instance[typeof (IServiceModel)] as ServiceModel;
        }

        #region ISearchViewModel Members

        public void LoadRecords()
        {
            try
            {
                // On failure the view gets the exception and the cache keeps its previous value,
                // which is null on a first call.
                this._results = this._svcModel.GetAllNodeDocuments();
            }
            catch (Exception ex)
            {
                this._view.Failed(ex);
            }

        }

        public void LoadTags()
        {
            try
            {
                this._tags = this._svcModel.GetAllChildDocumentTags();
            }
            catch (Exception ex)
            {
                this._view.Failed(ex);
            }

        }

        /// <summary>
        /// The category is lower-cased, so "Post Code" selects the post code case. An unknown
        /// category sends the view an empty list.
        /// </summary>
        public void ChangeCategory(string category)
        {
            if (this._results != null)
            {
                List<string> identifiers = new List<string>();

                switch (category.ToLower())
                {
                    case "node reference": 
                        identifiers = this._results.Select(n => n.Id).Distinct().ToList();
                        break;

                    case "name":
                        identifiers = this._results.Select(n => n.Name).Distinct().ToList();
                        break;

                    case "post code":
                        identifiers = this._results.Select(n => n.PostCode).Distinct().ToList();
                        break;

                    case "document id":
                        identifiers = this._results.Select(n => n.DocumentId).Distinct().ToList();
                        break;

                    case "document title":
                        identifiers = this._results.Select(n => n.DocumentTitle).Distinct().ToList();
                        break;

                    case "email address":
                        identifiers = this._results.Select(n => n.EmailAddress).Distinct().ToList();
                        break;

                    case "telephone number":
                        // The "telephone number" option lists the Mobile field.
                        identifiers = this._results.Select(n => n.Mobile).Distinct().ToList();
                        break;

                    case "tag":
                        this.LoadDocumentTags();
                        if (this._documentTags != null)
                        {
                            identifiers = (this._documentTags.Select(x => x.Name)).Distinct().ToList();
                        }
                        break;

                    case "file category":
                        this.LoadFileCategories();
                        if (this._fileCategories != null)
                        {
                            identifiers = (List<string>)this._fileCategories;
                        }
                        break;
                }

                this._view.PopulateSearchOptionCategory(identifiers);
            }
        }

        /// <summary>
        /// Loads only while the cache is null, so a null reply from the service is retried on the
        /// next call.
        /// </summary>
        private void LoadDocumentTags()
        {
            if (this._documentTags == null)
                this._documentTags = this._svcModel.GetAllDocumentTag();
        }

        private void LoadFileCategories()
        {
            if (this._fileCategories == null)
            {
                // AddRange below writes the local categories into the list the service returned.
                var categories = this._svcModel.GetAllCategories();

                List<string> localCategories = Categories.Instance.Collect().ToList();
                // List.Remove drops only the first match, so each of these removes one blank
                // entry. Example: service ["A","B"] plus local ["B"," ","C"] gives ["A","B","C"]
                // after Distinct.
                localCategories.Remove("");
                localCategories.Remove(" ");
                ((List<string>)categories).AddRange(localCategories);

                this._fileCategories = categories.Distinct().ToList();
            }
        }

        #endregion

        public void SearchDocument(string category, string searchKey)
        {
            if (this._results != null)
            {
                var documents = new List<SearchDocumentObject>();

                // Every case except "tag" uses a case-sensitive exact match against the search
                // key.
                switch (category.ToLower())
                {
                    case "node reference":
                        documents = this._results.Where(n => n.Id.Equals(searchKey)).Select(n => n).ToList();
                        break;

                    case "name":
                        documents = this._results.Where(n => n.Name.Equals(searchKey)).Select(n => n).ToList();
                        break;

                    case "post code":
                        documents = this._results.Where(n => n.PostCode.Equals(searchKey)).Select(n => n).ToList();
                        break;

                    case "document id":
                        documents = this._results.Where(n => n.DocumentId.Equals(searchKey)).Select(n => n).ToList();
                        break;

                    case "document title":
                        documents = this._results.Where(n => n.DocumentTitle.Equals(searchKey)).Select(n => n).ToList();
                        break;

                    case "email address":
                        documents = this._results.Where(n => n.EmailAddress.Equals(searchKey)).Select(n => n).ToList();
                        break;

                    case "telephone number":
                        documents = this._results.Where(n => n.Mobile.Equals(searchKey)).Select(n => n).ToList();
                        break;

                    case "tag":
                        // Ids come from the tag names loaded by ChangeCategory("tag"). An empty or
                        // null searchKey gives an empty id list.
                        var documentIds = this.GetDocumentTagIds(searchKey);

                        var filteredDocs = new List<SearchDocumentObject>();
                        foreach (var documentId in documentIds)
                        {
                            // The tag ids are distinct, so this step never adds the same document
                            // id twice. It adds every cached document that has each id.
                            filteredDocs.AddRange(this._results.Where(x => x.DocumentId.Equals(documentId)).Select(x => x).ToList());
                        }

                        documents = filteredDocs;
                        break;

                    case "file category":
                        documents = this._results.Where(x => x.Category.Equals(searchKey)).Select(x => x).Distinct().ToList();
                        break;
                }

                // Stored so SearchByTags can narrow these matches later. The tag filter is then
                // rebuilt from the ids of the matches alone.
                this._lastResults = documents;
                this._view.PopulateListView(documents);
                this.FilterTags(documents.Select(n => n.DocumentId).ToList());
            }
        }


        private IEnumerable<string> GetDocumentTagIds(string tagName)
        {
            IList<string> ids = new List<string>();

            if (!string.IsNullOrEmpty(tagName))
            {
                // Tag names match without regard to case or culture.
                ids = this._documentTags.Where(x => x.Name.Equals(tagName, StringComparison.InvariantCultureIgnoreCase)).Select(x => x.DocumentID).Distinct().ToList();
            }
            return ids;
        }

        /// <summary>
        /// Adds one icon per distinct file extension, keyed by the extension. The path is built
        /// from the document path of Id plus the title, and extensions with no icon are left out.
        /// </summary>
        public void LoadIcons()
        {
            if (this._results != null)
            {
                ImageList list = new System.Windows.Forms.ImageList();
                foreach (SearchDocumentObject document in _results)
                {
                    var filePath = document.Id.GetDocumentPath() + @"\" + document.DocumentTitle;
                    string extension = filePath.GetFileExtension();
                    if (!list.Images.ContainsKey(extension))
                    {
                        System.Drawing.Icon icon = extension.GetIconByExtension();
                        if (icon != null)
                        {
                            list.Images.Add(extension, icon);
                        }
                    }
                }

                this._view.InitializeImageList(list);
            }
        }

        public void FilterTags(IList<string> documentIds)
        {
            this._view.FilterResultsClear();
            // The additions are wrapped in BeginUpdate and EndUpdate calls. Afterwards every tag
            // is selected, so the whole filter starts checked.
            this._view.FilterResultBeginUpdate();

            foreach (var id in documentIds) this.AddDocumentTagsToFilter(id);

            this._view.FilterResultEndUpdate();

            this._view.FilterResultSelectAllItems();
        }

        /// <summary>
        /// Where is lazy, so the contains check runs after each add. A description is added once
        /// even when several ids or tags share it.
        /// </summary>
        private void AddDocumentTagsToFilter(string documentId)
        {
            if (_tags != null)
            {
                var newTags = this._tags.Where(
                    t => t.DocumentID.Equals(documentId)).Where(t => !this._view.FilterResultsContains(t.TagDescription));
                foreach (var t in newTags)
                {
                    _view.FilterResultsAdd(t.TagDescription);
                }
            }
        }

        public void SearchByTags(IList<string> tags)
        {
            var documents = new List<SearchDocumentObject>();
            
            // Each tag maps to its document ids, and each id maps to the first match in
            // _lastResults. Ids missing from the current results give null and are dropped, and
            // the Contains check keeps a document from being added twice when it carries several
            // selected tags.
            foreach (SearchDocumentObject document in tags.Select(this.GetDocumentIds).Where(docIds => docIds != null).SelectMany(docIds => docIds, (docIds, t) => this.GetDocument(t)).Where(document => document != null && !documents.Contains(document)))
            {
                documents.Add(document);
            }

            // When no selected tag matches, for example when none is selected, the view shows the
            // last results again.
            this._view.PopulateListView(documents.Count > 0 ? documents : this._lastResults);

        }

        private SearchDocumentObject GetDocument(string documentId)
        {
            // Returns the first last-result document with the id, or null when the id is not in
            // the current results.
            return this._lastResults.Where(m => m.DocumentId.Equals(documentId)).Distinct().FirstOrDefault();
        }

        /// <summary>
        /// Returns null for an empty description, which SearchByTags skips. Descriptions match
        /// case-sensitively.
        /// </summary>
        private List<string> GetDocumentIds(string tagDescription)
        {
            List<string> ids = null;

            if (!string.IsNullOrEmpty(tagDescription))
            {
                ids = this._tags.Where(m => m.TagDescription.Equals(tagDescription)).Select(m => m.DocumentID).Distinct().ToList();
            }
            return ids;
        }

        public void SearchByDate(string from, string to)
        {
            if (this._results != null)
            {
                // Ordinal comparison of strings, inclusive at both ends. A document matches if
                // either its document date or its scan date lies in range. The range follows time
                // order only when the date strings are fixed-width with the most significant part
                // first.
                var documents = this._results.Where(
                    d => (string.CompareOrdinal(d.DocumentDate, from) >= 0 &&
                          string.CompareOrdinal(d.DocumentDate, to) <= 0)
                         || (string.CompareOrdinal(d.DocumentScanDate, from) >= 0 &&
                             string.CompareOrdinal(d.DocumentScanDate, to) <= 0)).Distinct().ToList();

                this._lastResults = documents;
                this._view.PopulateListView(documents);
                this.FilterTags(documents.Select(n => n.DocumentId).ToList());
            }
        }
    }
}
