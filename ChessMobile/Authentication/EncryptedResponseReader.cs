using App.Flyouts;
using App.Security;
using log4net;
using System;
using System.Security.Cryptography;
using System.Xml;

namespace Authentication
{
    /// <summary>
    /// 解析授权服务器返回的加密数据
    /// </summary>
    internal abstract class EncryptedResponseReader : FieldRecordFormatter
    {
        private static ILog logger = MyLogManager.GetLogger(typeof(EncryptedResponseReader).FullName);

        private static String aesKey = BindingNames.ResourceKeys.AesKey(); //AES 加密的密钥字符串
        private static String aesIv = BindingNames.ResourceKeys.AesIv(); //AES 加密的初始向量

        public static Rijndael Cipher = CryptoHelper.CreateRijndael(aesKey, aesIv); // 解密所用的算法引擎


        /// <summary>
        /// 解析协议字段的返回值结果
        /// </summary>
        /// <param name="response">待解析的协议字符串</param>
        /// <returns>返回对应的结果结构</returns>
        public static FieldRecord ParseResponse(string response)
        {
            FieldRecord result = new FieldRecord();

            string plainText = DecryptPayload(response);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(plainText);

            if (xmlDoc.DocumentElement.GetElementsByTagName(FieldNames.ProductKey).Count > 0)
            {
                result.SetProduct(xmlDoc.DocumentElement[FieldNames.ProductKey].InnerText);
            }
            result.SetVersion(xmlDoc.DocumentElement[FieldNames.VersionKey].InnerText);
            result.SetEmail(xmlDoc.DocumentElement[FieldNames.EmailKey].InnerText);
            result.SetSupport(xmlDoc.DocumentElement[FieldNames.SupportKey].InnerText);
            result.SetIssueDate(xmlDoc.DocumentElement[FieldNames.IssueDateKey].InnerText);
            result.SetExpiryDate(xmlDoc.DocumentElement[FieldNames.ExpiryDateKey].InnerText);
            result.SetNote(xmlDoc.DocumentElement[FieldNames.NoteKey].InnerText);
            result.SetContact(xmlDoc.DocumentElement[FieldNames.ContactKey].InnerText);
            result.SetLanguage(xmlDoc.DocumentElement[FieldNames.LanguageKey].InnerText);
            if (xmlDoc.DocumentElement[FieldNames.CountryKey] != null)
            {
                result.SetCountry(xmlDoc.DocumentElement[FieldNames.CountryKey].InnerText);
            }
            else
            {
                result.SetCountry(BindingNames.ResourceKeys.MissingValue());
            }

            return result;
        }

        /// <summary>
        /// 去掉密文的包围框，并解密字符串
        /// </summary>
        /// <param name="text">待处理的字符串</param>
        /// <returns>解密后的字符串</returns>
        public static String DecryptPayload(String text)
        {
            text = IxreVik.Common.Base64.ToNormalBase64(text);
            String boundary = ExtractValue(text, BindingNames.ResourceKeys.PayloadTag(), true); //截取 包围框字符串
            //去掉原始的boundary
            text = text.Replace(BindingNames.ResourceKeys.PayloadOpenPrefix() + boundary + BindingNames.ResourceKeys.TagSuffix(), BindingNames.ResourceKeys.Blank()).Replace(BindingNames.ResourceKeys.PayloadClosePrefix() + boundary + BindingNames.ResourceKeys.TagSuffix(), BindingNames.ResourceKeys.Blank());
            String plainText = CryptoHelper.DecryptWith(Cipher, text);
            return plainText;
        }

        /// <summary>
        /// 解密授权服务器返回的数据，传出标签结构
        /// </summary>
        /// <param name="envelope">密文内容</param>
        /// <param name="company">公司字段</param>
        /// <param name="email">邮箱字段</param>
        /// <param name="region">地区字段</param>
        /// <param name="serial">序列号字段，不存在时为空</param>
        /// <param name="boundary">密文标签结构的截断值</param>
        public static void SplitEnvelope(string envelope, out string company, out string email, out string region, out string serial, out string boundary)
        {
            envelope = envelope.Trim();
            boundary = ExtractValue(envelope, BindingNames.ResourceKeys.SegmentTag(), true);
            string s = DecryptSegment(envelope, BindingNames.ResourceKeys.Blank());

            int v1 = s.IndexOf(BindingNames.ResourceKeys.OpenTagPrefix() + FieldNames.CompanyKey + BindingNames.ResourceKeys.TagSuffix()) + FieldNames.CompanyKey.Length + 2;
            int v2 = s.IndexOf(BindingNames.ResourceKeys.CloseTagPrefix() + FieldNames.CompanyKey + BindingNames.ResourceKeys.TagSuffix());

            int w1 = s.IndexOf(BindingNames.ResourceKeys.OpenTagPrefix() + FieldNames.EmailKey + BindingNames.ResourceKeys.TagSuffix()) + FieldNames.EmailKey.Length + 2;
            int w2 = s.IndexOf(BindingNames.ResourceKeys.CloseTagPrefix() + FieldNames.EmailKey + BindingNames.ResourceKeys.TagSuffix());

            int x1 = s.IndexOf(BindingNames.ResourceKeys.OpenTagPrefix() + FieldNames.RegionKey + BindingNames.ResourceKeys.TagSuffix()) + FieldNames.RegionKey.Length + 2;
            int x2 = s.IndexOf(BindingNames.ResourceKeys.CloseTagPrefix() + FieldNames.RegionKey + BindingNames.ResourceKeys.TagSuffix());

            int y1 = s.IndexOf(BindingNames.ResourceKeys.OpenTagPrefix() + FieldNames.SerialKey + BindingNames.ResourceKeys.TagSuffix()) + FieldNames.SerialKey.Length + 2;
            int y2 = s.IndexOf(BindingNames.ResourceKeys.CloseTagPrefix() + FieldNames.SerialKey + BindingNames.ResourceKeys.TagSuffix());

            company = s.Substring(v1, v2 - v1);
            email = s.Substring(w1, w2 - w1);
            region = s.Substring(x1, x2 - x1);
            if (y2 != -1)
            {
                serial = s.Substring(y1, y2 - y1);
            }
            else
            {
                serial = BindingNames.ResourceKeys.Blank();
            }

        }

        /// <summary>
        /// 解密授权服务器返回的消息体
        /// </summary>
        /// <param name="cipherText">授权服务器返回的密文</param>
        /// <param name="boundary">密文标签结构的截断值（为空时从密文中截取）</param>
        /// <returns>解密后的数据内容</returns>
        public static string DecryptSegment(string cipherText, string boundary = "")
        {
            String s = cipherText;

            s = IxreVik.Common.Base64.ToNormalBase64(s).Trim();

            if (string.IsNullOrEmpty(boundary))
            {
                boundary = ExtractValue(s, BindingNames.ResourceKeys.SegmentTag(), true); //截取 包围框字符串
            }
            //去掉原始的boundary
            s = s.Replace(BindingNames.ResourceKeys.SegmentOpenPrefix() + boundary + BindingNames.ResourceKeys.TagSuffix(), BindingNames.ResourceKeys.Blank()).Replace(BindingNames.ResourceKeys.SegmentClosePrefix() + boundary + BindingNames.ResourceKeys.TagSuffix(), BindingNames.ResourceKeys.Blank());

            string t = CryptoHelper.DecryptWith(Cipher, s);

            return t;
        }

        /// <summary>
        /// 截取标签中的值
        /// </summary>
        /// <param name="text">待截取的字符串</param>
        /// <param name="tag">标签名</param>
        /// <param name="checkStart">是否检查字符串以该标签开头</param>
        /// <returns>标签处截取的数据</returns>
        public static string ExtractValue(string text, string tag, bool checkStart = true)
        {
            if (checkStart && !text.StartsWith(BindingNames.ResourceKeys.OpenTagPrefix() + tag))
            {
                throw new Exception(BindingNames.ResourceKeys.FormatErrorPrefix() + tag + BindingNames.ResourceKeys.FormatErrorSuffix()); //格式不对
            }
            int s = text.IndexOf(BindingNames.ResourceKeys.TagSuffix());
            if (s == -1)
            {
                return BindingNames.ResourceKeys.MissingValue();
            }
            int w = tag.Length + 1;
            string value = text.Substring(w, s - w);
            return value;
        }
    }
}
