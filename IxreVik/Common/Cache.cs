/*
 * Keyed cache in which each entry expires a fixed span after it was stored. Set replaces any
 * existing entry and restarts its clock, and expiry is checked only when an entry is read.
 */
namespace IxreVik.Common
{
    using System;
    using System.Collections.Generic;

    public class Cache<TKey, TValue>
    {
        private readonly Dictionary<TKey, CacheItem<TValue>> _cache = new Dictionary<TKey, CacheItem<TValue>>();

        public void Set(TKey key, TValue value, TimeSpan expiresAfter)
        {
            _cache[key] = new CacheItem<TValue>(value, expiresAfter);
        }

        public TValue Get(TKey key)
        {
            // A missing key and an expired entry both return default(TValue), which cannot be told
            // apart from a stored default value.
            if (!_cache.ContainsKey(key))
            {
                return default(TValue);
            }
            CacheItem<TValue> item = _cache[key];
            // An entry is expired once the elapsed time reaches ExpiresAfter: stored with 5
            // minutes, a Get exactly 5 minutes later returns default and drops the entry.
            if (DateTimeOffset.Now - item.Created >= item.ExpiresAfter)
            {
                _cache.Remove(key);
                return default(TValue);
            }
            return item.Value;
        }
    }
    public class CacheItem<T>
    {
        internal DateTimeOffset Created { get; } = DateTimeOffset.Now;

        public CacheItem(T value, TimeSpan expiresAfter)
        {
            Value = value;
            ExpiresAfter = expiresAfter;
        }

        public T Value { get; }
        internal TimeSpan ExpiresAfter { get; }
    }
}
