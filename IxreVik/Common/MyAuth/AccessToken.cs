using System;

namespace IxreVik.Common.MyAuth
{
    /// <summary>
    /// accessToken 访问令牌 注意操作时备份一份
    /// </summary>
    public class AccessToken
    {
        public virtual string Key { get; set; }

        /// <summary>
        /// // 默认分类为网站 其他方可定义需要使用的分类
        /// </summary>
        public virtual string Category { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public virtual string UserName { get; set; }

        /// <summary>
        /// 令牌创建时间
        /// </summary>
        public virtual DateTime CreatedTime { get; set; }

        /// <summary>
        /// 令牌过期时间
        /// </summary>
        public virtual DateTime ExpireTime { get; set; }
        /// <summary>
        /// 过期时间步长（小时） 每次更新令牌时会自动按照该步长刷新过期时间 默认2小时
        /// </summary>

        private int expireTimeHourStep = 2;

        /// <summary>
        /// 过期时间步长（小时） 每次更新令牌时会自动按照该步长刷新过期时间 默认2小时
        /// </summary>

        public virtual int ExpireTimeHourStep {
            // Any stored value below 2, including zero and negatives, reads back as 2. For
            // example, setting 1 reads 2, while setting 5 stays 5.
            get
            {
                if(expireTimeHourStep<2)
                {
                    expireTimeHourStep = 2;
                }

                return expireTimeHourStep;
            }
            // Clamps when setting as well, so the field never holds less than 2 after a write.
            set
            {
                expireTimeHourStep = value;
                if (expireTimeHourStep < 2)
                {
                    expireTimeHourStep = 2;
                }
            }
        }

        /// <summary>
        /// 数据库版本号
        /// </summary>
        public virtual int DbVersion { get; set; }


    }
}
