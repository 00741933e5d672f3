/*
 * Runs a chess engine on a remote server over a WebSocket, behind the same host interface as a
 * local engine process. UploadConfig opens the socket once, on a background task, and sends the
 * engine's cloud configuration as JSON. The native layer then calls back OnConnected, OnMessage,
 * OnError and OnClosed. The ready flag is set by OnConnected and cleared by OnClosed; it gates
 * SendCommand and decides whether GetStatus reports Alive or Dead. Dispose closes the socket by
 * its server URL.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using Newtonsoft.Json;
using IxreVik.Game.Chess;
using App.Flyouts;
using BindingNames;
using Windows.UI.Xaml.Controls.Primitives;

namespace App.EngineHost
{
    class CloudEngineClient : Pages.IEngineHost, IDisposable
    {
        protected static log4net.ILog typeLog = log4net.MyLogManager.GetLogger(ResourceKeys.anJ());
        /// <summary>
        /// Static, so the flyout throttle in OnError is shared by every client instance rather than
        /// kept per connection.
        /// </summary>
        public static DateTime lastErrorTime = DateTime.MinValue;
        private static string lastErrorMessage;

        bool disposed = false;
        private Pages.EngineControl engine;
        private string serverUrl;
        private Guid serverGuid;
        /// <summary>
        /// Set before the connect task starts, so a repeated UploadConfig returns even while the
        /// first connection is still opening. Dispose closes a socket only when this is set.
        /// </summary>
        private bool connectStarted = false;
        private bool ready = false;
        /// <summary>
        /// Holds a command that SendCommand held back. It is sent in front of the next command and
        /// then cleared.
        /// </summary>
        private string pendingCommand;
        private Action<string> outputHandler = null;
        private Action<string> errorHandler = null;
        private bool stopRequested = false;
        public Pages.EngineControl GetEngine() { return this.engine; }
        private void SetEngine(Pages.EngineControl engine) { this.engine = engine; }
        protected log4net.ILog sessionLog = log4net.MyLogManager.GetLogger(ResourceKeys.anJ());
        protected log4net.ILog traceLog = log4net.MyLogManager.GetLogger(ResourceKeys.anj());
        DateTime startedAt = DateTime.Now;
        private readonly Object readyLock = new Object();
        /// <summary>
        /// Starts at construction, so the periodic command in GetStatus is sent 60 seconds after
        /// creation at the earliest.
        /// </summary>
        private DateTime lastDebugLogTime = DateTime.Now;
        private readonly Object disposeLock = new Object();

        internal CloudEngineClient(Guid serverGuid, Pages.EngineControl engine)
        {
            this.serverGuid = serverGuid;
            this.SetEngine(engine);
        }

        public DateTime GetStartedAt() { return startedAt; }

        /// <summary>
        /// The second parameter is ignored. Nothing happens when R.b() is false or a connection was
        /// already started. The method returns before the socket opens, and success or failure
        /// arrives only through the callbacks.
        /// </summary>
        public void UploadConfig(string serverUrl, string unused)
        {
            if (!R.b())
            {
                return;
            }
            if (this.connectStarted)
            {
                return;
            }
            this.connectStarted = true;
            this.serverUrl = serverUrl;
            Task.Run(() =>
            {
                string config = JsonConvert.SerializeObject(this.GetEngine().EngineConfig.CloudEngineConfig);
                Pages.NativeHelper.ConnectWebSocket(serverUrl, config, new Pages.WebSocketOpenedCallback(this.OnConnected), new Pages.WebSocketMessageCallback(this.OnMessage), new Pages.WebSocketErrorCallback(this.OnError), new Pages.WebSocketClosedCallback(this.OnClosed), false, ResourceKeys.BQ());
            });
        }

        public bool IsReady() { return this.ready; }
        private void SetReady(bool value) { this.ready = value; }

        /// <summary>
        /// config is the server's JSON configuration. Each local name list is replaced when it
        /// differs in content or order. A selected name missing from its list falls back to the
        /// first entry, or to null for an empty list. Example: local engines [A, B] with A selected
        /// and remote [B, C] give list [B, C] with B selected.
        /// </summary>
        private void OnConnected(string config, string unused)
        {
            lock (readyLock)
            {
                this.SetReady(true);
            }
            log4net.MyLogHelper.Trace(this.sessionLog, ResourceKeys.anK() + config);
            CloudEngineConfig remoteConfig = JsonConvert.DeserializeObject<CloudEngineConfig>(config);
            bool changed = false;
            if (!engine.EngineConfig.CloudEngineConfig.engine_name_list.SequenceEqual(remoteConfig.engine_name_list))
            {
                engine.EngineConfig.CloudEngineConfig.engine_name_list = remoteConfig.engine_name_list;
                changed = true;
            }
            if (!engine.EngineConfig.CloudEngineConfig.openbook_name_list.SequenceEqual(remoteConfig.openbook_name_list))
            {
                engine.EngineConfig.CloudEngineConfig.openbook_name_list = remoteConfig.openbook_name_list;
                changed = true;
            }
            if (!engine.EngineConfig.CloudEngineConfig.engine_name_list.Contains(engine.EngineConfig.CloudEngineConfig.engine_name))
            {
                engine.EngineConfig.CloudEngineConfig.engine_name = engine.EngineConfig.CloudEngineConfig.engine_name_list.FirstOrDefault();
            }
            if (!engine.EngineConfig.CloudEngineConfig.openbook_name_list.Contains(engine.EngineConfig.CloudEngineConfig.openbook_name))
            {
                engine.EngineConfig.CloudEngineConfig.openbook_name = engine.EngineConfig.CloudEngineConfig.openbook_name_list.FirstOrDefault();
            }
            // Only a list change raises the notification; a selection fixed up while both lists
            // matched raises nothing. The static bypass flag is true only while the notification
            // runs.
            if (changed)
            {
                CloudEngineConfig.BypassSelectChangeEvent = true;
                engine.EngineConfig.NotifyPropertyChanged(ResourceKeys.ank());
                CloudEngineConfig.BypassSelectChangeEvent = false;
            }
        }

        private void OnMessage(string message)
        {
            log4net.MyLogHelper.Trace(this.sessionLog, ResourceKeys.anL() + message);
            this.RaiseOutput(message);
        }

        /// <summary>
        /// Every error is logged, but a flyout appears only for a message different from the last
        /// one shown, or once three minutes have passed. The same text at 0, 1 and 4 minutes shows
        /// at 0 and 4. The flyout is queued on the UI dispatcher and not awaited.
        /// </summary>
        private void OnError(string message)
        {
            this.sessionLog.Error(ResourceKeys.ef() + message);
            if (DateTime.Now - lastErrorTime > TimeSpan.FromMinutes(3) || lastErrorMessage != message)
            {
                lastErrorTime = DateTime.Now;
                lastErrorMessage = message;
                FrMain.Instance.Dispatcher.RunIdleAsync(args =>
                {
                    FlyoutHelper.ShowFlyout(message, FrMain.Instance.BoardView(), 5000, new FlyoutShowOptions() { Placement = FlyoutPlacementMode.Top });
                });
            }
        }

        private void OnClosed()
        {
            lock (readyLock)
            {
                this.SetReady(false);
            }
            this.sessionLog.Error(ResourceKeys.eG());
        }

        public bool IsDisposed() { return this.disposed; }

        /// <summary>
        /// Drops null or empty commands, and every command while R.b() is false. A command with a
        /// particular prefix is stored rather than sent, and a later one replaces it. The next
        /// ordinary command goes out with it in front, joined by a separator.
        /// </summary>
        public virtual void SendCommand(string command)
        {
            if (!R.b())
            {
                return;
            }
            if (string.IsNullOrEmpty(command))
            {
                return;
            }
            if (command.StartsWith(ResourceKeys.anl()))
            {
                this.pendingCommand = command;
                return;
            }
            if (this.pendingCommand != null)
            {
                command = this.pendingCommand + ResourceKeys.cS() + command;
                this.pendingCommand = null;
            }
            // Blocks the caller for up to 100 polls of 10 ms, about one second, then sends whether
            // or not the socket became ready.
            for (int interval = 10, i = 0; i < 1000 / interval; i++)
            {
                if (this.IsReady())
                {
                    break;
                }
                Thread.Sleep(interval);
            }
            Pages.NativeHelper.SendMessage(this.serverUrl, command);
        }

        /// <summary>
        /// Delegate.Combine builds one multicast delegate. Delegate.Remove drops the last matching
        /// registration and leaves null when none remain, which RaiseOutput tolerates.
        /// </summary>
        public void AddOutputHandler(Action<String> handler)
        {
            this.outputHandler = Delegate.Combine(this.outputHandler, handler) as Action<String>;
        }

        public void RemoveOutputHandler(Action<String> handler)
        {
            this.outputHandler = Delegate.Remove(this.outputHandler, handler) as Action<String>;
        }

        internal virtual void RaiseOutput(String result)
        {
            this.outputHandler?.Invoke(result);
        }

        public void AddErrorHandler(Action<String> handler)
        {
            this.errorHandler = Delegate.Combine(this.errorHandler, handler) as Action<String>;
        }

        public void RemoveErrorHandler(Action<String> handler)
        {
            this.errorHandler = Delegate.Remove(this.errorHandler, handler) as Action<String>;
        }

        internal virtual void RaiseError(String result)
        {
            this.errorHandler?.Invoke(result);
        }

        /// <summary>
        /// When R.F() is true, a command is sent from here at most once a minute. Because it goes
        /// through SendCommand, a status poll can block for up to a second while the socket is not
        /// ready.
        /// </summary>
        public Pages.EngineState GetStatus()
        {
            if (this.disposed)
            {
                return Pages.EngineState.Alive;
            }
            if (R.F() && DateTime.Now - lastDebugLogTime > TimeSpan.FromSeconds(60))
            {
                this.SendCommand(ResourceKeys.anM());
                lastDebugLogTime = DateTime.Now;
            }
            Pages.EngineState result = Pages.EngineState.Alive;
            // For the first 3 seconds after construction the result is always Alive. After that, a
            // socket that is not ready reports Dead.
            if (DateTime.Now - startedAt > TimeSpan.FromSeconds(3) && !this.IsReady())
            {
                result = Pages.EngineState.Dead;
            }
            return result;
        }

        public void Stop()
        {
            this.stopRequested = true;
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing only appears in the log line; the lock makes the close run once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            lock (disposeLock)
            {
                if (!this.disposed)
                {
                    this.sessionLog.Error(String.Format(ResourceKeys.anf(), this.serverGuid, disposing));
                    if (this.connectStarted)
                    {
                        Pages.NativeHelper.CloseWebSocket(this.serverUrl);
                    }
                    this.disposed = true;
                    this.sessionLog.Error(ResourceKeys.ang());
                }
            }
        }

        ~CloudEngineClient()
        {
            Dispose(false);
        }
    }
}
