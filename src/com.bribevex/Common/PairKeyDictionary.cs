/*
 * Two dictionaries keyed by a pair of values, each exposing two-key versions of the indexer,
 * TryGetValue, Add and Remove, plus AddAll to merge in another pair-key dictionary. Every two-key
 * call wraps its arguments in a Pair and defers to the base collection. OrderredPairKeyDictionary
 * builds on the PowerCollections OrderedDictionary, which keeps keys sorted, and PairKeyDictionary
 * builds on the hash-based Dictionary, which keeps no order.
 */
using System.Collections.Generic;
using Wintellect.PowerCollections;

namespace com.bribevex.Common
{
    using Wintellect.PowerCollections;
    public class OrderredPairKeyDictionary<TKey1, TKey2, TValue> : OrderedDictionary<Pair<TKey1, TKey2>, TValue>, IPairKeyDictionary<TKey1, TKey2, TValue>
    {
        /// <summary>
        /// Copies each source entry through the indexer setter, so pairs already present are
        /// overwritten rather than rejected. A null source does nothing.
        /// </summary>
        public void AddAll(IPairKeyDictionary<TKey1, TKey2, TValue> propDic)
        {
            if (propDic == null) { return; }

            foreach (Pair<TKey1, TKey2> key in propDic.Keys)
            {
                this[key] = propDic[key.First, key.Second];
            }
        }

        // 获取所有键
        public override ICollection<Pair<TKey1, TKey2>> Keys
        {
            get { return base.Keys; }
        }


        // 添加或修改键对的值
        public TValue this[TKey1 key1, TKey2 key2]
        {
            get
            {
                Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(key1, key2);
                return base[key];
            }
            set
            {
                Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(key1, key2);
                base[key] = value;
            }
        }

        // 尝试获取值
        public bool TryGetValue(TKey1 k1, TKey2 k2, out TValue value)
        {
            Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(k1, k2);
            return TryGetValue(key, out value);
        }

        // 添加键和值到字典中
        public void Add(TKey1 k1, TKey2 k2, TValue value)
        {
            Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(k1, k2);
            // Goes through Add rather than the indexer, so unlike the two-key setter it does not
            // quietly overwrite an existing pair.
            Add(key, value);
        }

        public bool Remove(TKey1 k1, TKey2 k2)
        {
            Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(k1, k2);
            return Remove(key);
        }
    }


    public class PairKeyDictionary<TKey1, TKey2, TValue> : Dictionary<Pair<TKey1, TKey2>, TValue>,  IPairKeyDictionary<TKey1, TKey2, TValue>
    {
        public void AddAll(IPairKeyDictionary<TKey1, TKey2, TValue> propDic)
        {
            if (propDic == null) { return; }

            foreach (Pair<TKey1, TKey2> key in propDic.Keys)
            {
                this[key] = propDic[key.First, key.Second];
            }
        }

        // 获取所有键
        public new ICollection<Pair<TKey1, TKey2>> Keys
        {
            // The new modifier hides Dictionary.Keys only for callers holding this type; both
            // return the same keys.
            get { return base.Keys; }
        }


        // 添加或修改键对的值
        public TValue this[TKey1 key1, TKey2 key2]
        {
            get
            {
                Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(key1, key2);
                // Throws KeyNotFoundException when the pair is absent; use the two-key TryGetValue
                // to probe instead.
                return base[key];
            }
            set
            {
                Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(key1, key2);
                base[key] = value;
            }
        }

        // 尝试获取值
        public bool TryGetValue(TKey1 k1, TKey2 k2, out TValue value)
        {
            Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(k1, k2);
            return base.TryGetValue(key, out value);
        }

        // 添加键和值到字典中
        public void Add(TKey1 k1, TKey2 k2, TValue value)
        {
            Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(k1, k2);
            // Dictionary.Add throws ArgumentException for a pair already present, while the
            // two-key setter replaces its value.
            base.Add(key, value);
        }

        public bool Remove(TKey1 k1, TKey2 k2)
        {
            Pair<TKey1, TKey2> key = new Pair<TKey1, TKey2>(k1, k2);
            return base.Remove(key);
        }
    }
}
