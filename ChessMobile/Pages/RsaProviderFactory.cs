/*
 * Builds an RSA provider from key XML held encrypted in resources. The key is decrypted with the
 * stored password and salt, then imported into a new provider that the caller owns and should
 * dispose.
 */
using System.Security.Cryptography;
using App.Security;

namespace Pages
{
    class RsaProviderFactory
    {
        private static string EncryptedKey = BindingNames.ResourceKeys.RsaEncryptedKey();
        private static string KeyPassword = BindingNames.ResourceKeys.RsaKeyPassword();
        private static string KeySalt = BindingNames.ResourceKeys.RsaKeySalt();

        public static RSACryptoServiceProvider CreateRsaProvider()
        {
            string keyXml = CryptoHelper.DecryptText(EncryptedKey, KeyPassword, KeySalt);
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            RsaXmlExtensions.RsaImportXml(provider, keyXml);
            return provider;
        }
    }
}
