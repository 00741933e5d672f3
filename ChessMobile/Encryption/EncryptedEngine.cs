/*
 * Wraps GameEngine so that, after a handshake, commands to the engine process are encrypted and
 * marked responses are decrypted. TransformOutput inspects each output line: one marker sets
 * AckEvent, and another starts RunKeyExchange on the thread pool. RunKeyExchange RSA-OAEP-decrypts
 * a key and IV with the locally loaded private key and builds a send cipher and a receive cipher
 * from them. HandleCommand holds each ordinary command until AckEvent is set, and Encrypt then
 * waits for the send cipher before prefixing the Base64 result. OnActivated clears both ciphers,
 * so every activation needs a fresh handshake.
 */
using System;
using System.Threading;
using IxreVik.Game.Chess;
using App.EngineHost;
using App.Flyouts;
using Engines;
using log4net;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using ResourceKeys = BindingNames.ResourceKeys;

namespace Encryption
{
    class EncryptedEngine : GameEngine
    {
        //cipher for commands sent to the engine
        private IBufferedCipher _cipher;
        //cipher for responses read from the engine
        private IBufferedCipher _cipher2;
        //time reported by the engine
        private DateTime _authTime;
        //signal of the engine acknowledging before commands are sent
        protected ManualResetEvent AckEvent = new ManualResetEvent(false);
        public EncryptedEngine(GameSession session, EngineWrapper wrapper, EngineSetting setting, string name, string arguments) : base(session, wrapper, setting, name, arguments)
        {
            // Replaces the logger set by GameEngine's constructor, which runs first, with one
            // named from this engine's Name and Id.
            Log = MyLogManager.GetLogger(ResourceKeys.aQA() + Name + ResourceKeys.cF() + this.Id().ToString());
        }
        protected override void OnActivated(bool activated)
        {
            AckEvent.Reset();
            // With both ciphers cleared, TransformOutput stops decrypting and Encrypt waits until
            // a new key exchange arrives.
            _cipher = null;
            _cipher2 = null;
            base.OnActivated(activated);
        }

        public override bool StartEngine()
        {
            // Reset before the base handshake so an acknowledgement from an earlier run cannot let
            // commands through early.
            AckEvent.Reset();
            bool result = base.StartEngine();
            return result;
        }
        protected override void HandleCommand(string command, string description)
        {
            Log.Info(ResourceKeys.aQa() + command);
            string original = command;
            bool isUciCmdSend = false;
            // A command equal to aPM is never encrypted and never waits for the acknowledgement;
            // it is forwarded as is, even while inactive.
            if(!command.Equals(ResourceKeys.aPM(), StringComparison.InvariantCultureIgnoreCase))
            {
                // While inactive, only aPM and commands starting with aQB or aQb are forwarded;
                // everything else is dropped silently.
                if(Activated == false && !command.StartsWith(ResourceKeys.aQB()) && !command.StartsWith(ResourceKeys.aQb()))
                {
                    return;
                }

                if(!command.StartsWith(ResourceKeys.aQB()) && !command.StartsWith(ResourceKeys.aQb()))
                {
                    Log.Info(ResourceKeys.aQC());
                    // Waits at most 3 seconds and drops the command on timeout. AckEvent is a
                    // ManualResetEvent, so once set it lets every later command pass without
                    // waiting until OnActivated or StartEngine resets it.
                    bool bRecv = AckEvent.WaitOne(3000, true);
                    if(!bRecv)
                    {
                        Log.Error(ResourceKeys.aQc());
                        return;
                    }
                    Log.Info(ResourceKeys.aQD());
                    if(command.StartsWith(ResourceKeys.amV()) || command.StartsWith(ResourceKeys.amv()))
                    {
                        // record the starting time of go mode  
                        GoStartTime = DateTime.Now;
                        // GoPosition is the key of the session's current move-tree node at the
                        // moment the search command is sent.
                        GoPosition = Session.MoveTree.CurrentNode().Key();
                        Log.Debug(string.Format(ResourceKeys.amW(), GoPosition));
                    }
                    // Encrypt can block for about 20 seconds waiting for the key exchange.
                    command = this.Encrypt(command); //encrypt the command before sending it
                    isUciCmdSend = true;
                }
            }


            if(!string.IsNullOrEmpty(command))
            {
                string mm;
                if(isUciCmdSend)
                {
                    // The description passed on always holds the plain-text command, prefixed with
                    // aQd when encrypted and aQE otherwise.
                    mm = ResourceKeys.aQd() + original;
                }
                else
                {
                    mm = ResourceKeys.aQE() + original;
                }
                base.HandleCommand(command, mm);
            }
        }
        protected override bool HandleOutput(ref string line)
        {
            if(Activated == false)
            {
                // While inactive, every line returns false without reaching the base class.
                return false;
            }
            if(line.StartsWith(ResourceKeys.aQe()))
            {
                // The prefix is replaced and the rest trimmed before DateTime.Parse, which throws
                // FormatException on text it cannot read; the line is not passed to the base.
                line = line.Replace(ResourceKeys.aQe(), ResourceKeys.BQ()).Trim();
                _authTime = DateTime.Parse(line);
                return false;
            }
            return base.HandleOutput(ref line);
        }

        protected override string TransformOutput(string line)
        {
            // Marker checks run on the raw line before any decryption, so acknowledgement and
            // key-exchange lines must arrive unencrypted; a line equal to aPN skips them.
            if(!line.Equals(ResourceKeys.aPN(), StringComparison.InvariantCultureIgnoreCase))
            {
                if(line.StartsWith(ResourceKeys.aQF(), StringComparison.InvariantCultureIgnoreCase))
                {
                    Log.Info(ResourceKeys.aQf());
                    Log.Info(ResourceKeys.aQG());
                    AckEvent.Set();
                }
                else if(line.StartsWith(ResourceKeys.aQg(), StringComparison.InvariantCultureIgnoreCase))
                {
                    Log.Info(ResourceKeys.aQH());
                    // Runs off the output thread so the RSA work does not hold up output handling;
                    // until it finishes, Encrypt keeps polling for _cipher.
                    ThreadPool.QueueUserWorkItem(state => RunKeyExchange(line));
                }
            }

            // Only aQh-prefixed lines are decrypted, and only once the receive cipher exists; all
            // others pass through unchanged.
            if(_cipher2 != null && line.StartsWith(ResourceKeys.aQh(), StringComparison.InvariantCultureIgnoreCase))
            {
                line = this.Decrypt(line);
            }

            return line;
        }

        private void RunKeyExchange(string line)
        {
            try
            {
                // Expects space-separated fields with the encrypted key at index 1 and the
                // encrypted IV at index 2, both Base64; missing fields or bad Base64 throw and are
                // caught below.
                string[] parts = line.Split(' ');
                AsymmetricCipherKeyPair keyPair = CryptoKeys.LoadKeyPair();
                OaepEncoding rsa = new OaepEncoding(new RsaEngine());
                rsa.Init(false, keyPair.Private);
                byte[] keyData = Convert.FromBase64String(parts[1]);
                byte[] ivData = Convert.FromBase64String(parts[2]);
                byte[] key = rsa.ProcessBlock(keyData, 0, keyData.Length);
                byte[] iv = rsa.ProcessBlock(ivData, 0, ivData.Length);
                // Both directions use the same key and IV: _cipher is built for encryption (true)
                // and _cipher2 for decryption (false).
                _cipher = CryptoService.CreateAesCipher(true, key, iv);
                _cipher2 = CryptoService.CreateAesCipher(false, key, iv);
            }
            catch(Exception ex)
            {
                // A failure leaves the ciphers unset, so encrypted commands run into Encrypt's
                // timeout.
                Log.Error(ex.Message, ex);
            }
        }

        private string Encrypt(string command)
        {
            // Polls 200 times, sleeping 100 ms on each pass while _cipher is null, so the wait is
            // at most about 20 seconds; once the cipher is set, the remaining passes run without
            // sleeping.
            int count = 0;
            while(true)
            {
                if(_cipher == null)
                {
                    Thread.Sleep(100);
                }


                count++;
                if(count == 200)
                {
                    break;
                }
            }

            if(_cipher == null)
            {
                // HandleCommand only sends when this result is neither null nor empty.
                return ResourceKeys.BQ();
            }
            command = ResourceKeys.aQh() + CryptoService.EncryptToBase64(_cipher, command);
            return command;
        }

        private string Decrypt(string line)
        {
            if(line.StartsWith(ResourceKeys.aQh()))
            {
                // Drops the first two characters of a prefixed line before Base64 decryption;
                // unprefixed input is decrypted whole.
                line = line.Substring(2, line.Length - 2);
            }
            line = CryptoService.DecryptBase64(_cipher2, line);
            return line;
        }

        public override void SendThreads(int threads)
        {
            threads = NormalizeThreads(threads);
            base.SendThreads(threads);
        }

        public override void SendNewGame()
        {
            base.SendNewGame();
        }
    }
}
