/*
 * Holds one shared list of filter strings and notifies subscribers with the whole list whenever
 * Add or Remove runs. Instance creates the object on first use, and Initialize can replace the
 * list from a comma-separated string without notifying anyone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Contract.Collection
{
    public class DocumentFilter
    {
        private event EventHandler<DocumentFilterChangedEventArgs> changed;
        public class DocumentFilterChangedEventArgs : EventArgs
        {
            string _filters;
            public string Filters { get => _filters; private set => _filters = value; }

            public DocumentFilterChangedEventArgs(string filters)
            {
                this.Filters = filters;
            }
        }
        private static DocumentFilter _instance;
        private IList<string> _container= null;

        private DocumentFilter()
        {
            this._container = new List<string>();
        }

        public static DocumentFilter Instance
        {
            get { return _instance ?? (_instance = new DocumentFilter()); }
        }

        public event EventHandler<DocumentFilterChangedEventArgs> CollectionChanged
        {
            add { this.changed += value; }
            remove { this.changed -= value; }
        }

        public void Add(string filter)
        {
            // Filters already in the list are skipped, so adding one again raises no event.
            if (this._container.Contains(filter) == false)
            {
                this._container.Add(filter);
                this.OnChanged();
            }
        }

        public bool ContainsKey(string filter)
        {
            return this._container.Contains(filter);
        }

        public void Remove(string filter)
        {
            this._container.Remove(filter);
            // The event fires even when the filter was absent, because the result of Remove is not
            // checked.
            this.OnChanged();
        }

        public void Initialize(string categories)
        {
            // Null or empty input keeps the current list. Otherwise "a,b" becomes ["a","b"], with
            // no trimming or duplicate check.
            if (!string.IsNullOrEmpty(categories))
                this._container = categories.Split(',').ToList();
        }

        public string[] Collect()
        {
            return this._container.ToArray();
        }

        protected virtual void OnChanged()
        {
            // Sends the entire list, converted by Cast.ConvertToString, rather than only the
            // changed item.
            if (this.changed != null)
                this.changed.Invoke(this, new DocumentFilterChangedEventArgs(Contract.Helper.Cast.ConvertToString(this._container)));
        }

        public int Count { get { return this._container.Count; } }
    }
}
