/*
 * Dictionary also searchable and removable by value, with reverse key lookup.
 */
using System.Collections.Generic;

namespace com.bribevex.Common
{
	// 双向字典
	public interface ITwoWayDictionary<TKey, TValue> : IDictionary<TKey, TValue>
	{
		bool ContainsValue(TValue value);
		bool RemoveValue(TValue value);
		bool TryGetKey(TValue value, out TKey key);
	}
}
