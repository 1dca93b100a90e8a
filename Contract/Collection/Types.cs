/*
 * Keeps one shared, lazily created list of type names that callers fill one at a time or from a
 * comma-separated string, read back as an array, and watch for changes. Each successful add and
 * each call to Remove raises the change event, passing the whole list through
 * Cast.ConvertToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contract.Helper;

namespace Contract.Collection
{
    public class Types
    {
        private IList<string> _container = null;

        public class TypesChangedEventArgs : EventArgs
        {
            public string Types { get; private set; }

            public TypesChangedEventArgs(string types)
            {
                this.Types = types;
            }
        }

        private event EventHandler<TypesChangedEventArgs> changed;

        private static Types _instance;

        /// <summary>
        /// The constructor is private, so the only way to get an instance is through Instance.
        /// </summary>
        private Types() { _container = new List<string>(); }

        public static Types Instance
        {
            get
            {
                // The instance is created on first access, and later reads return the same object.
                return _instance ?? (_instance = new Types());
            }
        }

        public event EventHandler<TypesChangedEventArgs> CollectionChanged
        {
            add
            {
                changed += value;
            }
            remove
            {
                changed -= value;
            }
        }

        public void Add(string type)
        {
            // Spaces are stripped before the duplicate check, so "Foo Bar" and "FooBar" count as
            // one entry. A null argument throws here.
            string normalized = type.Replace(" ", "");
            if (!_container.Contains(normalized))
            {
                _container.Add(normalized);
                OnChanged();
            }
        }

        public void Remove(string type)
        {
            _container.Remove(type);
            OnChanged();
        }

        public void Initialize(string types)
        {
            if (!string.IsNullOrEmpty(types))
            {
                // Each piece goes through Add, so "a, b,a" yields "a" and "b". Entries already in
                // the list are kept, not cleared.
                foreach (var item in types.Split(',').ToList<string>())
                {
                    Add(item);
                }
            }
        }

        public string[] Collect() { return _container.ToArray<string>(); }

        protected virtual void OnChanged()
        {
            if (changed != null)
            {
                // Subscribers receive the whole list as one string, not just the item that
                // changed.
                changed(this, new TypesChangedEventArgs(Cast.ConvertToString(_container)));
            }
        }
    }
}
