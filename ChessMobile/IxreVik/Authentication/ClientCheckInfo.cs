using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace IxreVik.Authentication
{
    /// <summary>
    /// 授权验证包，客户端向服务器验证软件授权的消息数据包
    /// </summary>
    internal class ClientCheckInfo
    {
        /// <summary>
        /// 随机 GUID
        /// </summary>
        public string RandomGuid { get; set; }

        /// <summary>
        /// 向服务器提交授权验证包
        /// </summary>
        public List<ClientCheckInfoItem> ClientCheckInfoItemList { get; set; }

        /// <summary>
        /// 界面语言，如 zh-CN，en-US
        /// </summary>
        public string UICulture { get; set; }
    }
}
