/*
 * Holds one process-wide map from a type to an object, reached through the lazily created
 * Instance, so code that shares no references can still find a shared object by its type. Every
 * dictionary member passes straight through to an inner Dictionary; only the keyed Add differs,
 * because it ignores a key already present.
 */
using System;
using System.Collections.Generic;


namespace Behavior
{
    public class ObjectInstance : IDictionary<System.Type, object>
    {
        /// <summary>
        /// Created on the first read of Instance and kept for the life of the process.
        /// </summary>
        private static ObjectInstance _instance;
        private IDictionary<System.Type, object> _container;



        /// <summary>
        /// Private, so Instance is the only way to reach the map.
        /// </summary>
        private ObjectInstance()
        {
            _container = new Dictionary<System.Type, object>();
            
        }

        public static ObjectInstance Instance
        {
            get { return _instance ?? (_instance = new ObjectInstance()); }
        }

        #region IDictionary<Type,object> Members

        /// <summary>
        /// A duplicate key is skipped without error and the first value is kept; use the indexer to
        /// replace a value.
        /// </summary>
        public void Add(System.Type key, object value)
        {
            if(!ContainsKey(key))
                 _container.Add(key, value);   
        }

        public bool ContainsKey(Type key)
        {
            return _container.ContainsKey(key);
        }

        public ICollection<Type> Keys
        {
            get { return _container.Keys; }
        }

        public bool Remove(Type key)
        {
            return _container.Remove(key);
        }

        public bool TryGetValue(Type key, out object value)
        {
            return _container.TryGetValue(key, out value);
        }

        public ICollection<object> Values
        {
            get { return _container.Values; }
        }

        /// <summary>
        /// Reading a key that was never stored throws KeyNotFoundException; writing adds the key or
        /// overwrites its value.
        /// </summary>
        public object this[Type key]
        {
            get
            {
               return _container[key];
            }
            set
            {
                _container[key] = value;
            }
        }

        #endregion

        #region ICollection<KeyValuePair<Type,object>> Members

        /// <summary>
        /// Unlike the keyed Add, this goes to the Dictionary's own Add, which throws
        /// ArgumentException on a duplicate key.
        /// </summary>
        public void Add(KeyValuePair<Type, object> item)
        {
            _container.Add(item);
        }

        public void Clear()
        {
            _container.Clear();
        }

        public bool Contains(KeyValuePair<Type, object> item)
        {
            return _container.Contains(item);
        }

        public void CopyTo(KeyValuePair<Type, object>[] array, int arrayIndex)
        {
            _container.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _container.Count; }
        }

        public bool IsReadOnly
        {
            get { return _container.IsReadOnly; }
        }

        public bool Remove(KeyValuePair<Type, object> item)
        {
            return _container.Remove(item);
        }

        #endregion

        #region IEnumerable<KeyValuePair<Type,object>> Members

        public IEnumerator<KeyValuePair<Type, object>> GetEnumerator()
        {
            return _container.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _container.GetEnumerator();
        }

        #endregion

    }
}
