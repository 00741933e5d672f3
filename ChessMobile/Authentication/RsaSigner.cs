/*
 * Has the same shape as DsaSigner but holds an RSACryptoServiceProvider. Key XML arrives directly
 * or is decrypted through CryptoHelper, and RsaXmlExtensions imports it. The object then signs,
 * verifies and exports its public key.
 */
using System.Security.Cryptography;
using App.Security;
using IxreVik.Authentication;

namespace Authentication
{
    internal class RsaSigner : IMyAsymmetricAlgorithm
    {
        private RSACryptoServiceProvider provider;

        public RsaSigner(string machineId, string key, string cipherText)
        {
            RijndaelManaged aES = CryptoHelper.CreateRijndael(machineId, key);
            string xml = CryptoHelper.DecryptWith(aES, cipherText);
            InitializeRSA(xml);
        }

        public RsaSigner(string privateKey)
        {
            InitializeRSA(privateKey);
        }

        private void InitializeRSA(string privateKey)
        {
            provider = new RSACryptoServiceProvider();
            RsaXmlExtensions.RsaImportXml(provider, privateKey);
        }

        public bool VerifyData(byte[] data, byte[] signature)
        {
            // SignData and VerifyData pass the same hash-name value from ResourceKeys.bq().
            // Signatures made by SignData verify here only while that value stays the same.
            bool result = provider.VerifyData(data, BindingNames.ResourceKeys.bq(), signature);
            return result;
        }

        public byte[] SignData(byte[] data)
        {
            byte[] result = provider.SignData(data, BindingNames.ResourceKeys.bq());
            return result;
        }

        public string GetPublicKey()
        {
            return provider.ToXmlString(false);
        }
    }
}
