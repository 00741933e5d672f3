using System;

namespace IxreVik.Common
{
    public class WindowsVersion
    {
        /// <summary>
        /// 五个属性对应Windows7，8，10的示意图
        /// <para>OSVersion.Version.Major，OSV​ersion.Version.Minor，操作系统</para>
        /// <para>10      0                Windows NT 10.0</para>
        /// <para>6       3                Windows NT 6.2*</para>
        /// <para>6       2                Windows NT 6.2</para>
        /// <para>6       1                Windows NT 6.1</para>
        /// <para>6       0                Windows Vista/Windows Server 2008</para>
        /// <para>5       2                Windows Server 2003</para>
        /// <para>5       1                Windows XP</para>
        /// </summary>
        /// <returns></returns>
        public static OperatingSystem GetWindowsVersion()
        {
            // Returns Environment.OSVersion as it is, with no mapping. The Major and Minor numbers
            // are read against the table above.
            OperatingSystem osVer = Environment.OSVersion;
            return osVer;
        }
    }
}
