/*
 * Builds RSA key material from strings that the static fields read from Keys when the class is
 * first used. CreateRsaProvider imports the XML returned by CryptoHelper.DecryptText into an
 * RSACryptoServiceProvider. LoadKeyPair parses a second DecryptText result as PEM. Decrypt hands
 * the private half of that pair to HybridCipher.
 */
using System;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Keys = BindingNames.ResourceKeys;

namespace App.Security
{
    internal class KeyLoader
    {
        private static string moduleBase64 = Keys.bX();
        private static String exponentBase64 = Keys.bx();
        private static string privateExponentBase64 = Keys.bY();
        private static string privateKeyPemFormat = Keys.by();
        private static string privateKeyWithoutPlatform = Keys.bZ();

        public KeyLoader()
        {
        }

        public static RSACryptoServiceProvider CreateRsaProvider()
        {
            string module = CryptoHelper.DecryptText(moduleBase64, exponentBase64, privateExponentBase64);
            RSACryptoServiceProvider res = new RSACryptoServiceProvider();
            RsaXmlExtensions.RsaImportXml(res, module);
            return res;
        }

        public static Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair LoadKeyPair()
        {
            string str = CryptoHelper.DecryptText(moduleBase64, exponentBase64, privateKeyPemFormat);
            Org.BouncyCastle.OpenSsl.PemReader pReader = new Org.BouncyCastle.OpenSsl.PemReader(new System.IO.StringReader(str));
            // The as-cast yields null when the PEM holds anything other than a key pair. Decrypt
            // then throws NullReferenceException when it reads keypair.Private.
            var pp = pReader.ReadObject() as Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair;
            return pp;
        }

        /// using private key decryption
        /// <param name="signStr"></param>
        /// <returns></returns>
        public static byte[] Decrypt(byte[] signStr)
        {
            // The key pair is decrypted and parsed again on every call; nothing is cached between
            // calls.
            var keypair = LoadKeyPair();
            var d1 = new App.Flyouts.HybridCipher(keypair.Private, true);
            byte[] output2 = d1.DecryptBytes(signStr);

            return output2;
        }
    }
}
