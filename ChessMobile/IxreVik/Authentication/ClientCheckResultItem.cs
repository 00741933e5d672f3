using Newtonsoft.Json.Linq;
using System;
using System.Security.Cryptography;

namespace IxreVik.Authentication
{
    /// <summary>
    /// 响应验证授权的结果
    /// </summary>
    internal class ClientCheckResultItem
    {
        /// <summary>
        /// 授权项 GUID
        /// </summary>
        public virtual string AuthGuid { get; set; }

        /// <summary>
        /// 用于标识软件。 Int32 类型默认值 0。
        /// </summary>
        public virtual int SoftwareId { get; set; }
        /// <summary>
        /// 产品功能枚举 或 功能项 列表
        /// </summary>
        public virtual string ProductFunctionEnum { get; set; }
        /// <summary>
        /// 扩展功能项列表
        /// </summary>
        public virtual string ProductFunctionEx { get; set; }

        /// <summary>
        /// 软件授权到期时间
        /// </summary>
        public virtual DateTime ExpireDate { get; set; }
        /// <summary>
        /// 软件授权支持时间
        /// </summary>
        public virtual DateTime SupportDate { get; set; }

        /// <summary>
        /// 授权邮箱列表
        /// </summary>
        public virtual string EmailList { get; set; }
        /// <summary>
        /// 授权电话列表
        /// </summary>
        public virtual string PhoneList { get; set; }

        /// <summary>
        /// 响应错误信息
        /// </summary>
        public virtual string ErrorInfo { get; set; }
    }
}
