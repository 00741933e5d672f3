/*
 * Encrypts and signs data with RSA keys using a hybrid scheme. Each encryption makes a fresh
 * 256-bit Rijndael key and 128-bit IV, wraps both with RSA-OAEP, and writes a 4-byte length and
 * the wrapped block ahead of the CBC-encrypted body. Decryption reads that header back, unwraps
 * the session key with the private key and decrypts the remaining bytes. Keys come from a PKCS#12
 * store, a certificate file or key objects, and InitKey decides which encrypt, decrypt, sign and
 * verify engines get set. Signing and verifying are delegated to CryptoService with SHA-1 RSA
 * digest signers.
 */
using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.IO;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace App.Flyouts
{
    class HybridCipher
    {
        /// <summary>
        /// KeySize is in bits. ReadSessionCipher divides it by 8 to split the unwrapped block, so
        /// both the writing and the reading side depend on this one value. Data written under
        /// another size splits at the wrong place.
        /// </summary>
        static int KeySize = 256;
        /// <summary>
        /// IvSize / 8 gives the 16 bytes drawn for each IV, matching the 128-bit block of
        /// RijndaelEngine as constructed here.
        /// </summary>
        static int IvSize = 128;
        private IAsymmetricBlockCipher decryptor;
        public IAsymmetricBlockCipher Encryptor;
        private ISigner signer;
        private ISigner verifier;
        public ICipherParameters PublicKey;
        public ICipherParameters PrivateKey;

        public HybridCipher(AsymmetricKeyParameter key, bool isPrivate)
        {
            this.InitKey(key, isPrivate);
        }

        public HybridCipher(AsymmetricKeyParameter privateKey, AsymmetricKeyParameter publicKey)
        {
            this.InitKey(privateKey, true);
            this.InitKey(publicKey, false);
        }

        /// <summary>
        /// Private-key setup readies decryption and signing. It also builds an encryptor that, for
        /// a CRT private key, uses only the modulus and public exponent. Public-key setup readies
        /// encryption and verification. Every call replaces Encryptor, so when both keys are given,
        /// the one set last wins.
        /// </summary>
        private void InitKey(ICipherParameters key, bool isPrivate)
        {
            if (isPrivate)
            {
                decryptor = new OaepEncoding(new RsaEngine());
                decryptor.Init(false, key);
                Encryptor = new OaepEncoding(new RsaEngine());
                Encryptor.Init(true, key is RsaPrivateCrtKeyParameters crt ? new RsaKeyParameters(false, crt.Modulus, crt.PublicExponent) : key);
                signer = new RsaDigestSigner(new Sha1Digest());
                signer.Init(true, key);
                PrivateKey = key;
                return;
            }
            Encryptor = new OaepEncoding(new RsaEngine());
            Encryptor.Init(true, key);
            verifier = new RsaDigestSigner(new Sha1Digest());
            verifier.Init(false, key);
            PublicKey = key;
        }

        /// <summary>
        /// With isPkcs12 true, path names a PKCS#12 file opened with password. Otherwise path names
        /// a certificate file, and only the public side is set up, leaving the decryptor and signer
        /// unset.
        /// </summary>
        public HybridCipher(string path, string password, bool isPkcs12)
        {
            if (isPkcs12)
            {
                Pkcs12StoreBuilder builder = new Pkcs12StoreBuilder();
                Pkcs12Store store = builder.Build();
                string alias;
                X509CertificateEntry certEntry;
                AsymmetricKeyEntry keyEntry;
                using (FileStream storeStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    store.Load(storeStream, password.ToCharArray());
                }
                // The loop keeps the last alias the store lists, so a store with several entries
                // uses only that one. With no aliases, the starting value from BQ() is the one
                // looked up.
                alias = BindingNames.ResourceKeys.BQ();
                foreach (string name in store.Aliases)
                {
                    alias = name;
                }
                certEntry = store.GetCertificate(alias);
                keyEntry = store.GetKey(alias);
                // The private key is set first and the certificate's public key second, so
                // Encryptor ends up initialized from the certificate key.
                this.InitKey(keyEntry.Key, true);
                this.InitKey(certEntry.Certificate.GetPublicKey(), false);
                return;
            }
            using (FileStream certStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                X509Certificate cert = new X509CertificateParser().ReadCertificate(certStream);
                this.InitKey(cert.GetPublicKey(), false);
            }
        }

        public byte[] SignStream(Stream input)
        {
            return CryptoService.SignStream(input, signer);
        }

        public void SignFile(string path, string signaturePath)
        {
            CryptoService.SignFile(path, signaturePath, signer);
        }

        public bool VerifyFile(string path, string signaturePath)
        {
            return CryptoService.VerifyFile(path, signaturePath, verifier);
        }

        public bool VerifyStream(Stream input, byte[] signature)
        {
            return CryptoService.VerifyStream(input, signature, verifier);
        }

        public bool VerifyData(byte[] data, byte[] signature)
        {
            return CryptoService.VerifyBytes(data, signature, verifier);
        }

        /// <summary>
        /// The returned cipher is already initialized for encryption with the key that was saved to
        /// keyPath. The caller must run its data through this same instance for the saved key block
        /// to decrypt it.
        /// </summary>
        public PaddedBufferedBlockCipher WrapSessionKeyToFile(string keyPath)
        {
            PaddedBufferedBlockCipher cipher;
            byte[] keyBlock;
            this.CreateSessionCipher(out cipher, out keyBlock);
            SaveBytes(keyBlock, keyPath);
            return cipher;
        }

        public PaddedBufferedBlockCipher WriteSessionKeyToStream(Stream output)
        {
            PaddedBufferedBlockCipher cipher;
            byte[] keyBlock;
            this.CreateSessionCipher(out cipher, out keyBlock);
            output.Write(keyBlock, 0, keyBlock.Length);
            return cipher;
        }

        /// <summary>
        /// keyBlock holds a 4-byte length of the wrapped block in BitConverter's machine byte
        /// order, then the wrapped bytes. For example, a 2048-bit RSA key wraps to 256 bytes, so
        /// keyBlock is 260 bytes long and DecryptStream later starts the body at offset 260.
        /// </summary>
        private void CreateSessionCipher(out PaddedBufferedBlockCipher cipher, out byte[] keyBlock)
        {
            CipherKeyGenerator generator = GeneratorUtilities.GetKeyGenerator(BindingNames.ResourceKeys.bz());
            SecureRandom random = new SecureRandom();
            generator.Init(new KeyGenerationParameters(random, KeySize));
            byte[] key = generator.GenerateKey();
            byte[] iv = random.GenerateSeed(IvSize / 8);
            cipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new RijndaelEngine()));
            cipher.Init(true, new ParametersWithIV(new KeyParameter(key), iv));
            // Key and IV are joined as 32 + 16 = 48 bytes before wrapping, which must fit the OAEP
            // input limit of the RSA key. ReadSessionCipher relies on the key coming first.
            byte[] keyAndIv = new byte[key.Length + iv.Length];
            key.CopyTo(keyAndIv, 0);
            Array.Copy(iv, 0, keyAndIv, key.Length, iv.Length);
            byte[] wrapped = Encryptor.ProcessBlock(keyAndIv, 0, keyAndIv.Length);
            keyBlock = new byte[wrapped.Length + 4];
            byte[] lengthBytes = BitConverter.GetBytes(wrapped.Length);
            Array.Copy(lengthBytes, keyBlock, lengthBytes.Length);
            Array.Copy(wrapped, 0, keyBlock, lengthBytes.Length, wrapped.Length);
        }

        /// <summary>
        /// The CipherStream wraps the input for reading, so each read returns bytes already run
        /// through the cipher. No write-side cipher is attached.
        /// </summary>
        private CipherStream CreateCipherStream(Stream input, PaddedBufferedBlockCipher cipher)
        {
            CipherStream cipherStream = new CipherStream(input, cipher, null);
            return cipherStream;
        }

        public void EncryptFile(string inputPath, string outputPath)
        {
            using (FileStream input = File.OpenRead(inputPath))
            {
                using (FileStream output = File.Create(outputPath))
                {
                    this.EncryptStream(input, output);
                }
            }
        }

        public byte[] EncryptBytes(byte[] data)
        {
            using (MemoryStream input = new MemoryStream())
            {
                input.Write(data, 0, data.Length);
                input.Seek(0L, SeekOrigin.Begin);
                using (MemoryStream output = new MemoryStream())
                {
                    this.EncryptStream(input, output);
                    output.Seek(0L, SeekOrigin.Begin);
                    return output.ToArray();
                }
            }
        }

        public string EncryptToBase64(byte[] data)
        {
            byte[] encrypted = this.EncryptBytes(data);
            return Convert.ToBase64String(encrypted);
        }

        public string EncryptTextToBase64(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            byte[] encrypted = this.EncryptBytes(data);
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Both streams are rewound to position 0 and must be seekable. Output is written from its
        /// start: the key block first, then the ciphertext. PaddedBufferedBlockCipher pads to whole
        /// 16-byte blocks, so a 20-byte input gives a 32-byte body and a 32-byte input gives 48
        /// bytes.
        /// </summary>
        public void EncryptStream(Stream input, Stream output)
        {
            input.Seek(0L, SeekOrigin.Begin);
            output.Seek(0L, SeekOrigin.Begin);
            PaddedBufferedBlockCipher cipher = this.WriteSessionKeyToStream(output);
            CipherStream cipherStream = this.CreateCipherStream(input, cipher);
            this.CopyStream(cipherStream, output);
        }

        public void DecryptFile(string inputPath, string outputPath)
        {
            using (FileStream input = File.OpenRead(inputPath))
            {
                using (FileStream output = File.Create(outputPath))
                {
                    this.DecryptStream(input, output);
                }
            }
        }

        public byte[] DecryptBytes(byte[] data)
        {
            using (MemoryStream input = new MemoryStream())
            {
                input.Write(data, 0, data.Length);
                input.Seek(0L, SeekOrigin.Begin);
                using (MemoryStream output = new MemoryStream())
                {
                    this.DecryptStream(input, output);
                    output.Seek(0L, SeekOrigin.Begin);
                    return output.ToArray();
                }
            }
        }

        public string DecryptFromBase64(string base64)
        {
            byte[] data = Convert.FromBase64String(base64);
            byte[] decrypted = this.DecryptBytes(data);
            return Encoding.UTF8.GetString(decrypted);
        }

        public byte[] DecryptBase64ToBytes(string base64)
        {
            byte[] data = Convert.FromBase64String(base64);
            return this.DecryptBytes(data);
        }

        /// <summary>
        /// After the header is read, Position is set to the wrapped length plus 4 to skip the
        /// length field and the wrapped key. Everything after that point is treated as ciphertext.
        /// </summary>
        public void DecryptStream(Stream input, Stream output)
        {
            input.Seek(0L, SeekOrigin.Begin);
            output.Seek(0L, SeekOrigin.Begin);
            int keyLength;
            PaddedBufferedBlockCipher cipher;
            this.ReadSessionCipher(input, out keyLength, out cipher);
            input.Position = (long)(keyLength + 4);
            CipherStream cipherStream = this.CreateCipherStream(input, cipher);
            this.CopyStream(cipherStream, output);
        }

        /// <summary>
        /// Reverses CreateSessionCipher. The first KeySize / 8 = 32 bytes of the unwrapped block
        /// are the key and the remainder is the IV, so a 48-byte block yields a 16-byte IV.
        /// </summary>
        private void ReadSessionCipher(Stream input, out int keyLength, out PaddedBufferedBlockCipher cipher)
        {
            byte[] lengthBytes = this.ReadStreamRange(input, 0, 4);
            keyLength = BitConverter.ToInt32(lengthBytes, 0);
            byte[] wrapped = this.ReadStreamRange(input, 4, keyLength);
            byte[] keyAndIv = decryptor.ProcessBlock(wrapped, 0, wrapped.Length);
            byte[] key = new byte[KeySize / 8];
            byte[] iv = new byte[keyAndIv.Length - key.Length];
            Array.Copy(keyAndIv, 0, key, 0, key.Length);
            Array.Copy(keyAndIv, key.Length, iv, 0, iv.Length);
            cipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new RijndaelEngine()));
            cipher.Init(false, new ParametersWithIV(new KeyParameter(key), iv));
        }

        public static void SaveBytes(byte[] data, string path)
        {
            using (FileStream output = File.Create(path))
            {
                output.Write(data, 0, data.Length);
            }
        }

        public void SaveStream(Stream input, string path)
        {
            using (FileStream output = File.Create(path))
            {
                this.CopyStream(input, output);
            }
        }

        /// <summary>
        /// FileMode.Append creates the file when it is missing and writes at its end.
        /// </summary>
        public void AppendStream(Stream input, string path)
        {
            using (FileStream output = File.Open(path, FileMode.Append))
            {
                this.CopyStream(input, output);
            }
        }

        public static byte[] ReadFileBytes(string path)
        {
            using (FileStream input = File.OpenRead(path))
            {
                return ReadStreamBytes(input);
            }
        }

        public byte[] ReadFileRange(string path, int offset, int count)
        {
            using (FileStream input = File.OpenRead(path))
            {
                return this.ReadStreamRange(input, offset, count);
            }
        }

        /// <summary>
        /// Copies in 1,048,576-byte (1 MiB) chunks, and the loop continues only while a read fills
        /// the whole buffer.
        /// </summary>
        public void CopyStream(Stream input, Stream output)
        {
            int bufferSize = 1048576;
            byte[] buffer = new byte[bufferSize];
            int read = 0;
            do
            {
                read = input.Read(buffer, 0, bufferSize);
                output.Write(buffer, 0, read);
            } while (read == bufferSize);
        }

        /// <summary>
        /// Streams longer than 10,485,760 bytes (10 MiB) raise an exception before any buffer is
        /// allocated. Otherwise the whole stream is read from its start into one array.
        /// </summary>
        public static byte[] ReadStreamBytes(Stream input)
        {
            if (input.Length > 10485760L)
            {
                throw new Exception(BindingNames.ResourceKeys.bR());
            }
            byte[] data = new byte[input.Length];
            input.Seek(0L, SeekOrigin.Begin);
            input.Read(data, 0, (int)input.Length);
            return data;
        }

        /// <summary>
        /// Seeks to an absolute offset rather than one relative to the current position, and always
        /// returns an array of exactly count bytes.
        /// </summary>
        public byte[] ReadStreamRange(Stream input, int offset, int count)
        {
            byte[] data = new byte[count];
            input.Seek((long)offset, SeekOrigin.Begin);
            input.Read(data, 0, count);
            return data;
        }
    }
}
