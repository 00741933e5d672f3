using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace IxreVik.Authentication
{
    /// <summary>
    /// 软件授权项详情
    /// </summary>
    internal class ClientCheckInfoItem
    {
        /// <summary>
        /// 软件授权项 GUID
        /// </summary>
        public string AuthorizationItemGuid { get; set; }

        /// <summary>
        /// 硬件序列号
        /// </summary>
        public string HardwareCode { get; set; }

        /// <summary>
        /// 硬件序列号版本
        /// </summary>
        public string HardwareCodeVersion { get; set; }

        /// <summary>
        /// 验证授权的结果
        /// </summary>
        public ClientCheckResultItem ClientCheckResultItem { get; set; }
    }
}
