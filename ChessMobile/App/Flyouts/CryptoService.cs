/*
 * Wraps BouncyCastle primitives in static helpers: MD5, SHA-1 and SHA-512 hashing of byte arrays,
 * streams and files; AES-CBC encryption of UTF-8 text to and from base64; signing and verifying
 * streams with an ISigner the caller supplies; and converting RSA and DSA keys between PEM and
 * .NET XML. Each digest is a single shared instance, so every hash path locks the digest it uses
 * and resets it before feeding in data. Stream hashing pulls data through a DigestStream in 128
 * KiB reads. Signing first rewinds the stream and then reads it straight into the signer. The
 * caller must initialise that signer for the right direction beforehand.
 */
using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.IO;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;

namespace App.Flyouts
{
    /// <summary>
    /// 加密计算类
    /// </summary>
    internal static class CryptoService
    {
        /// <summary>
        /// BouncyCastle digests keep running state, so the public wrappers only touch these shared
        /// instances inside a lock on the same object.
        /// </summary>
        static private MD5Digest md5 = new MD5Digest();
        static private Sha1Digest sha1 = new Sha1Digest();
        static private Sha512Digest sha512 = new Sha512Digest();

        #region ////// MD5 //////

        /// <summary>
        /// Resets first so nothing left over from an earlier call can mix in, feeds the whole
        /// array, then writes into a fresh array sized by the algorithm: 16 bytes for MD5, 20 for
        /// SHA-1, 64 for SHA-512. An empty array gives the hash of empty input, and a null array
        /// throws when its Length is read.
        /// </summary>
        private static byte[] HashBytes(byte[] input, IDigest digest)
        {
            digest.Reset();
            digest.BlockUpdate(input, 0, input.Length);
            var result = new byte[digest.GetDigestSize()];
            digest.DoFinal(result, 0);
            return result;
        }

        /// <summary>
        /// The DigestStream passes every byte read through it into digest, with null meaning no
        /// write-side digest. The hash therefore comes entirely from draining the stream in Update.
        /// Hashing starts at the stream's current position, not its beginning.
        /// </summary>
        private static byte[] HashStream(Stream stream, IDigest digest)
        {
            using (var digester = new DigestStream(stream, digest, null))
            {
                // The reset comes before any read, so only the bytes that Update drains below
                // count toward the result.
                digest.Reset();
                Update(digester);
                var result = new byte[digest.GetDigestSize()];
                digest.DoFinal(result, 0);
                return result;
            }
        }

        private static void Update(DigestStream digester)
        {
            // The buffer contents are thrown away, because the digest has already seen every byte
            // by the time Read returns.
            var buf = new byte[1024 * 128];
            int bytesRead;
            do
            {
                // Keeps reading until Read returns 0, meaning end of stream.
                bytesRead = digester.Read(buf, 0, buf.Length);
            } while (bytesRead > 0);
        }

        /// <summary>
        /// 使用MD5摘要算法计算MD5的值
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>MD5的值</returns>
        public static byte[] HashStreamMd5(Stream input)
        {
            // HashBytesMd5 uses the same lock, so concurrent MD5 calls queue up instead of
            // interleaving updates on the shared digest.
            lock (md5)
            {
                return HashStream(input, md5);
            }
        }

        /// <summary>
        /// 使用MD5摘要算法计算MD5的值
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>MD5的值</returns>
        public static byte[] HashFileMd5(string input)
        {
            // The file is opened read-only and closed when hashing ends, even if hashing throws.
            using (System.IO.FileStream file = System.IO.File.OpenRead(input))
            {
                return HashStreamMd5(file);
            }
        }

        /// <summary>
        /// 使用MD5摘要算法计算MD5的值
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>MD5的值</returns>
        public static byte[] HashBytesMd5(byte[] input)
        {
            lock (md5)
            {
                return HashBytes(input, md5);
            }
        }
        #endregion

        #region ////// SHA-1 //////
        /// <summary>
        /// 使用SHA-1摘要算法计算SHA-1的值
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>SHA-1的值</returns>
        public static byte[] HashStreamSha1(Stream input)
        {
            // Locks only the SHA-1 instance, so SHA-1 work can run alongside MD5 or SHA-512 work
            // on other threads.
            lock (sha1)
            {
                return HashStream(input, sha1);
            }
        }

        /// <summary>
        /// 使用SHA-1摘要算法计算SHA-1的值
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>SHA-1的值</returns>
        public static byte[] HashBytesSha1(byte[] input)
        {
            lock (sha1)
            {
                return HashBytes(input, sha1);
            }
        }

        /// <summary>
        /// 使用SHA-1摘要算法计算SHA-1的值
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>SHA-1的值</returns>
        public static byte[] HashFileSha1(string input)
        {
            using (System.IO.FileStream file = System.IO.File.OpenRead(input))
            {
                return HashStreamSha1(file);
            }
        }
        #endregion

        #region ////// SHA-512 //////
        /// <summary>
        /// 使用SHA-512摘要算法计算SHA-512的值
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>SHA-512的值</returns>
        public static byte[] HashStreamSha512(Stream input)
        {
            lock (sha512)
            {
                return HashStream(input, sha512);
            }
        }

        /// <summary>
        /// 使用SHA-512摘要算法计算SHA-512的值
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>SHA-512的值</returns>
        public static byte[] HashBytesSha512(byte[] input)
        {
            lock (sha512)
            {
                return HashBytes(input, sha512);
            }
        }

        /// <summary>
        /// 使用SHA-512摘要算法计算SHA-512的值
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns>SHA-512的值</returns>
        public static byte[] HashFileSha512(string input)
        {
            using (System.IO.FileStream file = System.IO.File.OpenRead(input))
            {
                return HashStreamSha512(file);
            }
        }
        #endregion

        #region ////// AES //////
        /// <param name="key">encoded as base64</param>
        /// <param name="iv">encoded as base64</param>
        public static IBufferedCipher CreateCipherFromBase64(bool encipher, string key, string iv)
        {
            // Both strings must be valid base64, or Convert.FromBase64String throws
            // FormatException before any cipher is built.
            return CreateAesCipher(encipher, Convert.FromBase64String(key), Convert.FromBase64String(iv));
        }

        public static IBufferedCipher CreateAesCipher(bool encipher, byte[] key, byte[] iv)
        {
            // RijndaelEngine with its default 128-bit block is AES. CBC chains the blocks, and
            // PaddedBufferedBlockCipher applies PKCS#7 padding by default, so ciphertext is always
            // a whole number of 16-byte blocks.
            var bufferedCipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new RijndaelEngine()));
            // encipher picks the direction. The IV must be 16 bytes to match the block size, or
            // CBC initialisation throws.
            bufferedCipher.Init(encipher, new ParametersWithIV(new KeyParameter(key), iv));
            return bufferedCipher;
        }

        /// <param name="data">encoded as base64</param>
        public static string DecryptBase64(IBufferedCipher bufferedCipher, string data)
        {
            var bytes = Convert.FromBase64String(data);
            // DoFinal processes the whole input in one go and strips the padding. A wrong key or
            // corrupt data usually fails the padding check and throws InvalidCipherTextException.
            // Input whose length is not a multiple of 16 is rejected.
            var output = bufferedCipher.DoFinal(bytes, 0, bytes.Length);
            return Encoding.UTF8.GetString(output);
        }

        public static string EncryptToBase64(IBufferedCipher bufferedCipher, string data)
        {
            var bytes = Encoding.UTF8.GetBytes(data);
            // Example: "hello" is 5 UTF-8 bytes, padded with 11 bytes to one 16-byte block, which
            // base64 turns into 24 characters. Empty text still yields one full block of padding.
            var output = bufferedCipher.DoFinal(bytes, 0, bytes.Length);
            return Convert.ToBase64String(output);
        }

        /// <param name="key_b64">encoded as base64</param>
        /// <param name="iv_b64">encoded as base64</param>
        public static string EncryptAes(string key_b64, string iv_b64, string data)
        {
            // A new cipher is built on every call, so no chaining state carries over between
            // messages encrypted with the same key and IV.
            var bufferedCipher = CreateCipherFromBase64(true, key_b64, iv_b64);
            return EncryptToBase64(bufferedCipher, data);
        }

        public static string DecryptAes(string key_b64, string iv_b64, string data)
        {
            var bufferedCipher = CreateCipherFromBase64(false, key_b64, iv_b64);
            return DecryptBase64(bufferedCipher, data);
        }
        #endregion

        #region ////// RSA Sign  //////
        public static byte[] SignStream(Stream inputStream, ISigner signer)
        {
            // Rewinds so the whole stream is signed wherever the caller left it. A stream that
            // cannot seek throws here.
            inputStream.Position = 0;
            // Reset clears data from earlier calls but keeps the key, so the caller must already
            // have initialised the signer for signing.
            signer.Reset();
            var buf = new byte[128 * 1024];
            var cnt = 0;
            while (true)
            {
                cnt = inputStream.Read(buf, 0, buf.Length);
                if (cnt == 0)
                {
                    break;
                }
                signer.BlockUpdate(buf, 0, cnt);
            }
            // The size and format of the signature depend on the signer's algorithm.
            return signer.GenerateSignature();
        }

        public static bool VerifyStream(Stream inputStream, byte[] sourceBytes, ISigner signer)
        {
            // Rewinds for the same reason as SignStream: the signature covers the whole stream
            // from its first byte.
            inputStream.Position = 0;
            signer.Reset();
            var buf = new byte[128 * 1024];
            int cnt = 0;
            while (true)
            {
                cnt = inputStream.Read(buf, 0, buf.Length);
                if (cnt == 0)
                {
                    break;
                }
                signer.BlockUpdate(buf, 0, cnt);
            }
            // sourceBytes is the signature to check, not the signed data. A mismatch returns
            // false.
            return signer.VerifySignature(sourceBytes);
        }

        public static void SignFile(string input, string signature, ISigner signer)
        {
            using (var inputStream = new FileStream(input, FileMode.Open, FileAccess.Read))
            {
                var signatureBytes = SignStream(inputStream, signer);
                // The signature bytes go to the path held in signature through
                // HybridCipher.SaveBytes, while the input file is still open.
                HybridCipher.SaveBytes(signatureBytes, signature);
            }
        }

        public static byte[] SignBytes(byte[] inputBytes, ISigner signer)
        {
            // A MemoryStream over the array gives SignStream a seekable stream it can rewind.
            using (var memoryStream = new MemoryStream(inputBytes))
            {
                return SignStream(memoryStream, signer);
            }
        }

        public static bool VerifyFile(string input, string signature, ISigner signer)
        {
            using (var inputStream = new FileStream(input, FileMode.Open, FileAccess.Read))
            {
                // signature is a file path. Its bytes are read with HybridCipher.ReadFileBytes and
                // checked against what the signer computes over the input file.
                var signatureBytes = HybridCipher.ReadFileBytes(signature);
                return VerifyStream(inputStream, signatureBytes, signer);
            }
        }

        public static bool VerifyBytes(byte[] inputBytes, byte[] signatureBytes, ISigner signer)
        {
            using (var memoryStream = new MemoryStream(inputBytes))
            {
                return VerifyStream(memoryStream, signatureBytes, signer);
            }
        }
        #endregion

        #region ////// XML <=> PEM （RSA & DSA）//////
        /// <summary>
        /// Reads only the first object in the PEM. Without pwd the PEM must be unencrypted; with
        /// one, PasswordFinder supplies it for decryption. XML includes private parameters only
        /// when includePrivate is true and the PEM held a private key.
        /// </summary>
        public static string PemToRsaXml(string pem, bool includePrivate = true, string pwd = null)
        {
            bool isPrivate;
            var reader = new StringReader(pem);
            PemReader pr;
            if (string.IsNullOrEmpty(pwd))
            {
                pr = new PemReader(reader);
            }
            else
            {
                pr = new PemReader(reader, new PasswordFinder(pwd));
            }

            System.Security.Cryptography.RSA rsa;
            var keypair = pr.ReadObject();
            // A traditional RSA private-key PEM is read as a full key pair. Its Private half
            // carries the CRT parameters that .NET needs.
            var pt = keypair as AsymmetricCipherKeyPair;
            if (pt != null)
            {
                isPrivate = true;
                rsa = DotNetUtilities.ToRSA((RsaPrivateCrtKeyParameters)pt.Private);
            }
            else if (keypair is RsaPrivateCrtKeyParameters)
            {
                // An unencrypted PKCS#8 private key is read as the private key alone.
                isPrivate = true;
                rsa = DotNetUtilities.ToRSA((RsaPrivateCrtKeyParameters)keypair);
            }
            else
            {
                isPrivate = false;
                // Any other object, such as a DSA key, fails this cast with InvalidCastException.
                RsaKeyParameters pk = (RsaKeyParameters)keypair;
                rsa = DotNetUtilities.ToRSA(pk);
            }
            // Example: includePrivate true with a public-key PEM leaves isPrivate false, so the
            // XML holds only Modulus and Exponent.
            return rsa.ToXmlString(includePrivate && isPrivate);
        }

        public static string RsaXmlToPem(string xml, bool includePrivate)
        {
            using (var rsa = System.Security.Cryptography.RSA.Create())
            {
                // The includePrivate branch exports private parameters, so it needs XML that
                // contains them.
                rsa.FromXmlString(xml);
                var sb = new StringBuilder();
                // StringWriter writes straight into sb, so sb holds the complete PEM text once
                // WriteObject returns.
                PemWriter pem1 = new PemWriter(new StringWriter(sb));
                if (includePrivate)
                {
                    var kp = DotNetUtilities.GetRsaKeyPair(rsa);
                    // Only the private half is written. An RSA private CRT key also carries the
                    // modulus and public exponent.
                    pem1.WriteObject(kp.Private);
                }
                else
                {
                    var pk = DotNetUtilities.GetRsaPublicKey(rsa);
                    pem1.WriteObject(pk);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Follows the same path as RsaXmlToPem, but for a DSA key in .NET XML form.
        /// </summary>
        public static string DsaXmlToPem(string xml, bool includePrivate)
        {
            using (var dsa = System.Security.Cryptography.DSA.Create())
            {
                dsa.FromXmlString(xml);
                var sb = new StringBuilder();
                PemWriter pem1 = new PemWriter(new StringWriter(sb));
                if (includePrivate)
                {
                    var kp = DotNetUtilities.GetDsaKeyPair(dsa);
                    pem1.WriteObject(kp.Private);
                }
                else
                {
                    var pk = DotNetUtilities.GetDsaPublicKey(dsa);
                    pem1.WriteObject(pk);
                }
                return sb.ToString();
            }
        }
        #endregion

        #region PasswordFinder
        private class PasswordFinder : IPasswordFinder
        {
            private string pwd;
            public PasswordFinder(string pwd)
            {
                this.pwd = pwd;
            }
            /// <summary>
            /// Returns a fresh char array of the stored password each time PemReader asks for it
            /// while decrypting an encrypted PEM block.
            /// </summary>
            public char[] GetPassword()
            {
                return pwd.ToCharArray();
            }
        }
        #endregion
      
    }
}
