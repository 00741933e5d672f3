using System.Security.Cryptography;

namespace IxreVik.Authentication
{
    /// <summary>
    /// 申请签名的参数结构
    /// </summary>
    internal class SignArgs
    {
        /// <summary>
        /// 验证码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 需要签名的数据
        /// </summary>
        public string data { get; set; }
    }
}
