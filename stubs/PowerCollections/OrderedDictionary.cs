// Small replacement for Wintellect.PowerCollections (OrderedDictionary: a dictionary kept in key order), written from the game's callers.
using System.Collections;
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    public class OrderedDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        /// <summary>
        /// Keys are ordered by their type's default comparer. This stub takes no custom comparer,
        /// unlike PowerCollections.
        /// </summary>
        private readonly SortedDictionary<TKey, TValue> items = new SortedDictionary<TKey, TValue>();

        public virtual TValue this[TKey key]
        {
            get { return items[key]; }
            set { items[key] = value; }
        }

        public virtual ICollection<TKey> Keys
        {
            get { return items.Keys; }
        }

        public virtual ICollection<TValue> Values
        {
            get { return items.Values; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(TKey key, TValue value)
        {
            items.Add(key, value);
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            items.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            items.Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return ((ICollection<KeyValuePair<TKey, TValue>>)items).Contains(item);
        }

        public bool ContainsKey(TKey key)
        {
            return items.ContainsKey(key);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public bool Remove(TKey key)
        {
            return items.Remove(key);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            return ((ICollection<KeyValuePair<TKey, TValue>>)items).Remove(item);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return items.TryGetValue(key, out value);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
