/*
 * Decrypts embedded key material on demand with CryptoHelper.DecryptText, using the same stored
 * key and vector for both payloads. One payload is imported as RSA XML into a provider; the other
 * is read as PEM by BouncyCastle into a key pair.
 */
using App.Security;
using Org.BouncyCastle.Crypto;
using System.Security.Cryptography;

namespace App.Flyouts
{
    internal class CryptoKeys
    {
        static string decryptionKey = BindingNames.ResourceKeys.bX();
        static string decryptionVector = BindingNames.ResourceKeys.bx();

        static string encryptedRsaXml = BindingNames.ResourceKeys.bY();
        static string encryptedPemKeyPair = BindingNames.ResourceKeys.by();

        static string encryptedExtraKey = BindingNames.ResourceKeys.bZ();

        public static RSACryptoServiceProvider CreateRsaProvider()
        {
            var r = CryptoHelper.DecryptText(decryptionKey, decryptionVector, encryptedRsaXml);
            // Each call decrypts again and builds a new provider, so callers own and dispose what
            // they get.
            RSACryptoServiceProvider b = new RSACryptoServiceProvider();
            RsaXmlExtensions.RsaImportXml(b, r);
            return b;

        }

        public static AsymmetricCipherKeyPair LoadKeyPair()
        {
            var r = CryptoHelper.DecryptText(decryptionKey, decryptionVector, encryptedPemKeyPair);
            var b = new Org.BouncyCastle.OpenSsl.PemReader(new System.IO.StringReader(r));
            // The as cast yields null when the PEM holds some other object, such as a lone public
            // key.
            AsymmetricCipherKeyPair c = b.ReadObject() as AsymmetricCipherKeyPair;
            return c;

        }
    }

}
