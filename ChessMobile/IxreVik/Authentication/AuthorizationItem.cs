using Newtonsoft.Json.Linq;
using System;
using System.Security.Cryptography;

namespace IxreVik.Authentication
{
    /// <summary>
    /// 软件授权信息
    /// </summary>
    internal class AuthorizationItem
    {
        #region 公用传参数

        /// <summary>
        /// 数据库中 Id
        /// </summary>
        public virtual long Id { get; set; }
        /// <summary>
        /// GUID 用于识别软件授权条目
        /// </summary>
        public virtual string Guid { get; set; }
        /// <summary>
        /// 授权邮箱列表
        /// </summary>
        public virtual string EmailList { get; set; }
        /// <summary>
        /// 授权电话列表
        /// </summary>
        public virtual string PhoneList { get; set; }
        /// <summary>
        /// 当前的硬件码
        /// </summary>
        public virtual string CurrentHardwareCode { get; set; }
        /// <summary>
        /// 申请码
        /// </summary>
        public virtual string RequisitionCode { get; set; }
        /// <summary>
        /// 硬件码版本
        /// </summary>
        public virtual string HardwareCodeVersion { get; set; }

        /// <summary>
        /// 用于标识软件。Int32 类型默认值 0
        /// </summary>
        public virtual int SoftwareId { get; set; }
        /// <summary>
        /// 产品功能枚举 或 功能项 列表
        /// </summary>
        public virtual string ProductFunctionEnum { get; set; }
        /// <summary>
        /// 软件授权过期时间。DateTime 类型默认值 DateTime.MinValue
        /// </summary>
        public virtual DateTime ExpireDate { get; set; }
        /// <summary>
        /// 软件授权支持时间
        /// </summary>
        public virtual DateTime SupportDate { get; set; }
        /// <summary>
        /// 授权操作人员
        /// </summary>
        public virtual string AuthorizerUserName { get; set; }
        /// <summary>
        /// 记录更新时间
        /// </summary>
        public virtual DateTime UpdateTime { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public virtual DateTime CreatedTime { get; set; }
        /// <summary>
        /// 备注说明
        /// </summary>
        public virtual string Remark { get; set; }

        #endregion
    }
}
