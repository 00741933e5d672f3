/*
 * Dictionary whose indexer stores and returns a default value for a missing key instead of
 * throwing. The default comes from the supplied factory, or is default(TValue) if there is none.
 */
namespace IxreVik.Common
{
    using System;
    using System.Collections.Generic;

    public class DictionaryWithDefault<TKey, TValue> : Dictionary<TKey, TValue>
    {
        private TValue _default;
        private Func<TValue> _createDefaultValueFun;
        private bool _autoAdd;

        public DictionaryWithDefault()
        {
            _autoAdd = true;
        }

        public DictionaryWithDefault(Func<TValue> createDefaultValueFun)
        {
            _autoAdd = true;
            _createDefaultValueFun = createDefaultValueFun;
        }

        /// <summary>
        /// The indexer is hidden with 'new', so auto-add works only through this type; through a
        /// Dictionary or IDictionary reference, a missing key still throws KeyNotFoundException.
        /// </summary>
        public new TValue this[TKey key]
        {
            get
            {
                TValue value;
                if (base.TryGetValue(key, out value))
                {
                    return value;
                }
                TValue defaultValue = _default;
                // The factory runs on every miss, so each key gets its own instance, such as a
                // separate list per key.
                if (_createDefaultValueFun != null)
                {
                    defaultValue = _createDefaultValueFun();
                }
                if (_autoAdd)
                {
                    this[key] = defaultValue;
                }
                else
                {
                    throw new Exception("autoAdd 禁止设置为False, 因为会导致潜在的问题. 比如获取一个元素时, 如果元素不存在不会自动添加到字典中. 对该元素的所有修改, 都在字典中丢失了, 比如 a[b].TotalCount++ 这样的操作.");
                }
                return defaultValue;
            }
            set
            {
                base[key] = value;
            }
        }
    }
}
