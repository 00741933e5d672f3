using System.Security.Cryptography;

namespace IxreVik.Authentication
{
    /// <summary>
    /// 签名的结果
    /// </summary>
    internal class SignResult
    {
        /// <summary>
        /// 被签名的数据
        /// </summary>
        public string data { get; set; }
        /// <summary>
        /// 签名得到的结果
        /// </summary>
        public string Signature { get; set; }
    }
}
