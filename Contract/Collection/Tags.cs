using System;
using System.Collections.Generic;
using System.Linq;
using Contract.Helper;

namespace Contract.Collection
{
    /// <summary>
    /// Process-wide list of document tags that raises CollectionChanged with the whole list after
    /// each change.
    /// </summary>
    public class Tags
    {
        public class TagChangedEventArgs : EventArgs
        {
            public string Tags { get; private set; }

            public TagChangedEventArgs(string tags)
            {
                this.Tags = tags;
            }
        }

        private event EventHandler<TagChangedEventArgs> changed;
        private static Tags _instance;
        private IList<string> _container;

        private Tags() { _container = new List<string>(); }

        public static Tags Instance
        {
            get { return _instance ?? (_instance = new Tags()); }
        }

        public event EventHandler<TagChangedEventArgs> CollectionChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        /// <summary>
        /// Replaces the whole list from a comma-separated setting and raises no change; null or
        /// empty input keeps the current list.
        /// </summary>
        public void Initialize(string tags)
        {
            if (!string.IsNullOrEmpty(tags))
                _container = tags.Split(',').ToList();
        }

        /// <summary>
        /// Appends the tags not yet listed and raises one change when any was added.
        /// </summary>
        public void AddRange(IEnumerable<string> tags)
        {
            var added = tags.Where(t => !_container.Contains(t)).Distinct().ToList();
            foreach (var tag in added) _container.Add(tag);
            if (added.Count > 0) OnChanged();
        }

        public void Add(string tag)
        {
            if (!_container.Contains(tag))
            {
                _container.Add(tag);
                OnChanged();
            }
        }

        public void Remove(string tag)
        {
            _container.Remove(tag);
            OnChanged();
        }

        public string[] Collect() { return _container.ToArray(); }

        protected virtual void OnChanged()
        {
            if (changed != null)
                changed(this, new TagChangedEventArgs(Cast.ConvertToString(_container)));
        }
    }
}
