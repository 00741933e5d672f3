using IxreVik.Common;
using IxreVik.DynamicLoader.StaticInterface;
using IxreVik.Game.Chess;
using System;
using System.Collections.Generic;

namespace Proxies
{
    /// <summary>
    /// Forwards every member to the target given to _SetInnerTarget. Until a target is set, each
    /// call throws NullReferenceException. Being Serializable means the wrapped target is
    /// serialized with the proxy, so the target must be serializable too.
    /// </summary>
    [Serializable]
    class EngineProxy : ITargetProxy<Pages.EngineControl>, Pages.EngineControl, App.EngineHost.EngineWrapper
    {
        private Pages.EngineControl _denk;

        /// <summary>
        /// Returns and sets the target's Owner, never this proxy, even though the proxy
        /// implements the same type.
        /// </summary>
        public virtual App.EngineHost.EngineWrapper Owner
        {
            get { return _denk.Owner; }
            set { _denk.Owner = value; }
        }

        public virtual EngineSetting EngineConfig
        {
            get { return _denk.EngineConfig; }
            set { _denk.EngineConfig = value; }
        }

        public virtual Pages.EngineProfile Profile
        {
            get { return _denk.Profile; }
            set { _denk.Profile = value; }
        }

        public virtual string ProgramPath
        {
            get { return _denk.ProgramPath; }
        }

        public virtual string Path
        {
            get { return _denk.Path; }
        }

        public virtual EngineType EngineKind
        {
            get { return _denk.EngineKind; }
        }

        public virtual bool IsPondering
        {
            get { return _denk.IsPondering; }
        }

        public virtual bool IsRunning
        {
            get { return _denk.IsRunning; }
        }

        public virtual bool IsActive
        {
            get { return _denk.IsActive; }
        }

        public virtual Guid Id
        {
            get { return _denk.Id; }
        }

        public virtual string Description
        {
            get { return _denk.Description; }
            set { _denk.Description = value; }
        }

        public virtual bool IsEnabled
        {
            get { return _denk.IsEnabled; }
            set { _denk.IsEnabled = value; }
        }

        /// <summary>
        /// Unlike the other members, Host is not virtual, so subclasses cannot override it.
        /// </summary>
        public Pages.IEngineHost Host
        {
            get { return _denk.Host; }
        }


        /// <summary>
        /// Replacing the target redirects all later calls. The previous target is neither disposed
        /// nor released here.
        /// </summary>
        public virtual void _SetInnerTarget(Pages.EngineControl target)
        {
            _denk = target;
        }

        public virtual Pages.EngineControl _GetInnerTarget()
        {
            return _denk;
        }


        /// <summary>
        /// Each member reaches the member of the same name on the target.
        /// </summary>
        public virtual void StartNewGame(bool startCompute)
        {
            _denk.StartNewGame(startCompute);
        }

        public virtual void StopSearch()
        {
            _denk.StopSearch();
        }

        public virtual System.String QueryBookItems(List<System.String> keys)
        {
            return _denk.QueryBookItems(keys);
        }

        public virtual void Start()
        {
            _denk.Start();
        }

        public virtual Pages.EngineState GetHostState()
        {
            return _denk.GetHostState();
        }

        public virtual void Stop()
        {
            _denk.Stop();
        }

        /// <summary>
        /// Disposes the wrapped target but keeps the reference, so later calls reach a disposed
        /// object.
        /// </summary>
        public virtual void Dispose()
        {
            _denk.Dispose();
        }

        public virtual void Release()
        {
            _denk.Release();
        }

        public virtual void Refresh()
        {
            _denk.Refresh();
        }

        public virtual DateTime GetStartTime()
        {
            return _denk.GetStartTime();
        }

        public virtual void StartSearch(bool ponder, System.String position, System.String banned)
        {
            _denk.StartSearch(ponder, position, banned);
        }

        public virtual void Pause()
        {
            _denk.Pause();
        }

        public virtual bool HasPendingWork()
        {
            return _denk.HasPendingWork();
        }

        public virtual void Save()
        {
            _denk.Save();
        }

        public virtual void SetBackgroundThinking(bool on)
        {
            _denk.SetBackgroundThinking(on);
        }

        public virtual void Apply(System.String m)
        {
            _denk.Apply(m);
        }

        public virtual void SetOutputPath(System.String m)
        {
            _denk.SetOutputPath(m);
        }

        public virtual void SetHashSize(System.Int32 hashSize)
        {
            _denk.SetHashSize(hashSize);
        }

        public virtual void SetThreads(System.Int32 threads)
        {
            _denk.SetThreads(threads);
        }

        public virtual void SetName(System.String m)
        {
            _denk.SetName(m);
        }

        public virtual void SetDescription(System.String m)
        {
            _denk.SetDescription(m);
        }

        public virtual void SetEnabled(System.Boolean m)
        {
            _denk.SetEnabled(m);
        }

        public virtual void Open()
        {
            _denk.Open();
        }

        public virtual void SetReady(System.Boolean m)
        {
            _denk.SetReady(m);
        }

        public virtual void Execute(System.String m, System.String o, System.String p)
        {
            _denk.Execute(m, o, p);
        }

    }
}
