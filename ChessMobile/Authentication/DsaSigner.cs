/*
 * Wraps a DSACryptoServiceProvider behind IMyAsymmetricAlgorithm for signing, verifying and
 * exporting the public key. The key XML is either given directly or decrypted from cipherText with
 * a Rijndael object that CryptoHelper builds from machineId and key. DsaXmlExtensions then imports
 * that XML.
 */
using System.Security.Cryptography;

namespace Authentication
{
    internal class DsaSigner : IxreVik.Authentication.IMyAsymmetricAlgorithm
    {
        private DSACryptoServiceProvider dsa;
        public DsaSigner(string machineId, string key, string cipherText)
        {
            RijndaelManaged aes = global::App.Security.CryptoHelper.CreateRijndael(machineId, key);
            string xml = global::App.Security.CryptoHelper.DecryptWith(aes, cipherText);
            this.initializeDSA(xml);
        }
        public DsaSigner(string privateKey)
        {
            this.initializeDSA(privateKey);
        }
        private void initializeDSA(string privateKey)
        {
            dsa = new DSACryptoServiceProvider();
            global::App.Security.DsaXmlExtensions.DsaImportXml(dsa, privateKey);
        }
        public bool VerifyData(byte[] data, byte[] signature)
        {
            bool ok = dsa.VerifyData(data, signature);
            return ok;
        }
        public byte[] SignData(byte[] data)
        {
            byte[] signature = dsa.SignData(data);
            return signature;
        }
        /// <summary>
        /// ToXmlString(false) leaves out the private parameters, so only the public key leaves this
        /// object.
        /// </summary>
        public string GetPublicKey()
        {
            return dsa.ToXmlString(false);
        }
    }
}
