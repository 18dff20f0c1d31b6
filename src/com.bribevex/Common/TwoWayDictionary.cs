/*
 * Keeps a one-to-one map that can be searched from either side. It holds two dictionaries, Forward
 * from key to value and Reverse from value to key, and updates both on every change. The invariant
 * is that each pair appears in both maps: Add, Remove, RemoveValue, Clear and the indexer setter
 * all keep it. Enumeration, counting, Keys and Values read Forward only.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    public class TwoWayDictionary<TKey, TValue> : ITwoWayDictionary<TKey, TValue>
    {
        private readonly IDictionary<TKey, TValue> Forward = new Dictionary<TKey, TValue>();
        private readonly IDictionary<TValue, TKey> Reverse = new Dictionary<TValue, TKey>();

        public TwoWayDictionary()
        {
        }

        /// <summary>
        /// Adds items one by one through Add, so a repeated key or value throws partway through,
        /// after the earlier items are already in.
        /// </summary>
        public TwoWayDictionary(IEnumerable<KeyValuePair<TKey, TValue>> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return Forward.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
        #region ICollection<KeyValuePair<TKey,TValue>> Members

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        public void Clear()
        {
            Forward.Clear();
            Reverse.Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            TValue value;
            if (TryGetValue(item.Key, out value))
            {
                return item.Value.Equals(value);
            }
            return false;
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            // Writes in Forward's enumeration order starting at arrayIndex; the array needs Count
            // free slots from there.
            foreach (var item in Forward)
            {
                array[arrayIndex++] = item;
            }
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            return Remove(item.Key);
        }

        public int Count
        {
            get { return Forward.Count; }
        }

        public bool IsReadOnly
        {
            get { return Forward.IsReadOnly && Reverse.IsReadOnly; }
        }

        #endregion
        #region IDictionary<TKey,TValue> Members

        /// <summary>
        /// A repeated value leaves Forward alone, and then Reverse.Add throws ArgumentException. A
        /// repeated key with a new value makes Forward.Add throw before Reverse is touched. Either
        /// way neither map changes.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            if (!Reverse.ContainsKey(value))
            {
                Forward.Add(key, value);
            }
            Reverse.Add(value, key);
        }

        public bool ContainsKey(TKey key)
        {
            return Forward.ContainsKey(key);
        }

        public bool Remove(TKey key)
        {
            if (!ContainsKey(key))
            {
                return false;
            }
            // Removes from Reverse first; because of &&, Forward is removed only if that succeeds,
            // which it does whenever the two maps mirror each other.
            return Reverse.Remove(Forward[key]) && Forward.Remove(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return Forward.TryGetValue(key, out value);
        }

        public TValue this[TKey key]
        {
            get
            {
                // Returns default(TValue) for a missing key instead of throwing.
                TValue value;
                TryGetValue(key, out value);
                return value;
            }
            set
            {
                // Setting drops the old pair from both maps before adding, so the new value must
                // not already belong to another key, or Add throws after the old pair is gone.
                if (ContainsKey(key))
                {
                    Remove(key);
                }
                Add(key, value);
            }
        }

        public ICollection<TKey> Keys
        {
            get { return Forward.Keys; }
        }

        public ICollection<TValue> Values
        {
            get { return Forward.Values; }
        }

        #endregion
        #region ITwoWayDictionary<TKey,TValue> Members

        public bool ContainsValue(TValue value)
        {
            return Reverse.ContainsKey(value);
        }

        public bool RemoveValue(TValue value)
        {
            if (!ContainsValue(value))
            {
                return false;
            }
            return Forward.Remove(Reverse[value]) && Reverse.Remove(value);
        }

        public bool TryGetKey(TValue value, out TKey key)
        {
            return Reverse.TryGetValue(value, out key);
        }

        #endregion
    }
}
