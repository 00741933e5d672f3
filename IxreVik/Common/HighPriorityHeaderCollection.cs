using System.Collections.Generic;
using System.Net;

namespace IxreVik.Common
{
    /// <summary>
    /// header中的某个key使用你指定的值, 不管它是否存在.
    /// </summary>
    public class HighPriorityHeaderCollection : WebHeaderCollection
    {
        /// <summary>
        /// 业务需要 Host 头是 clusterUrl 而不是 commonClusterUrl, 但 request.Requesturl 是 commonClusterUrl,
        /// 所以构建一个 Headers, 把 Host 头换成 clusterUrl.
        /// </summary>
        private Dictionary<string, string> _dict;

        public bool HostHeaderValueReplaced { get; private set; }

        /// <summary>
        /// Old headers are copied with Add; an existing key would throw, so the override values are
        /// applied later, in ToString.
        /// </summary>
        public HighPriorityHeaderCollection(WebHeaderCollection oldWebHeaderCollection, Dictionary<string, string> dict)
        {
            if (oldWebHeaderCollection != null)
            {
                foreach (var item in oldWebHeaderCollection.AllKeys)
                {
                    //覆盖会抛错, 跳过这个问题.
                    this.Add(item, oldWebHeaderCollection[item]);
                }
            }

            _dict = dict;
        }

        /// <summary>
        /// Overrides are written here because the request builds the header block it sends from
        /// ToString, so they win over anything set after construction.
        /// </summary>
        public override string ToString()
        {
            foreach (var kv in _dict)
            {
                this[kv.Key] = kv.Value;
            }

            var headerText = base.ToString();
            // Set after the first serialization; it only records that the override has been
            // applied.
            HostHeaderValueReplaced = true;
            return headerText;
        }
    }
}
