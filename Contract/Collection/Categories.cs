using System;
using System.Collections.Generic;
using System.Linq;
using Contract.Helper;

namespace Contract.Collection
{
    /// <summary>
    /// Process-wide list of document categories that raises CollectionChanged with the whole list
    /// after each change.
    /// </summary>
    public class Categories
    {
        public class CategoryChangedEventArgs : EventArgs
        {
            public string Categories { get; private set; }

            public CategoryChangedEventArgs(string categories)
            {
                this.Categories = categories;
            }
        }

        private event EventHandler<CategoryChangedEventArgs> changed;
        private static Categories _instance;
        private IList<string> _container;

        private Categories() { _container = new List<string>(); }

        public static Categories Instance
        {
            get { return _instance ?? (_instance = new Categories()); }
        }

        public event EventHandler<CategoryChangedEventArgs> CollectionChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        /// <summary>
        /// Replaces the whole list from a comma-separated setting and raises no change; null or
        /// empty input keeps the current list.
        /// </summary>
        public void Initialize(string categories)
        {
            if (!string.IsNullOrEmpty(categories))
                _container = categories.Split(',').ToList();
        }

        /// <summary>
        /// Appends the categories not yet listed and raises one change when any was added.
        /// </summary>
        public void AddRange(IEnumerable<string> categories)
        {
            var added = categories.Where(c => !_container.Contains(c)).Distinct().ToList();
            foreach (var category in added) _container.Add(category);
            if (added.Count > 0) OnChanged();
        }

        public void Add(string category)
        {
            if (!_container.Contains(category))
            {
                _container.Add(category);
                OnChanged();
            }
        }

        public void Remove(string category)
        {
            _container.Remove(category);
            OnChanged();
        }

        public string[] Collect() { return _container.ToArray(); }

        public IList<string> CollectList() { return _container.ToList(); }

        protected virtual void OnChanged()
        {
            if (changed != null)
                changed(this, new CategoryChangedEventArgs(Cast.ConvertToString(_container)));
        }
    }
}
