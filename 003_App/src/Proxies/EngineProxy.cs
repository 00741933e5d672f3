using IxreVik.Common;
using IxreVik.DynamicLoader.StaticInterface;
using IxreVik.Game.Chess;
using IxreVik.Game.Chess.Engines;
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
        /// Returns and sets the target's Options, never this proxy, even though the proxy
        /// implements the same type.
        /// </summary>
        public virtual App.EngineHost.EngineWrapper Options
        {
            get { return _denk.Options; }
            set { _denk.Options = value; }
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

        public virtual string Title
        {
            get { return _denk.Title; }
        }

        public virtual string Path
        {
            get { return _denk.Path; }
        }

        public virtual EngineType EngineKind
        {
            get { return _denk.EngineKind; }
        }

        public virtual bool IsReady
        {
            get { return _denk.IsReady; }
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
        /// Unlike the other members, Status is not virtual, so subclasses cannot override it.
        /// </summary>
        public Pages.IEngineHost Status
        {
            get { return _denk.Status; }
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
        /// The three Apply overloads are chosen at compile time by argument type (bool, string,
        /// int). Each one reaches the matching overload on the target.
        /// </summary>
        public virtual void Apply(bool m)
        {
            _denk.Apply(m);
        }

        public virtual void Reset()
        {
            _denk.Reset();
        }

        public virtual System.String Format(List<System.String> m)
        {
            return _denk.Format(m);
        }

        public virtual void Start()
        {
            _denk.Start();
        }

        public virtual Pages.EngineState CreateSession()
        {
            return _denk.CreateSession();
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

        public virtual DateTime GetTimestamp()
        {
            return _denk.GetTimestamp();
        }

        public virtual void Configure(bool m, System.String o, System.String p)
        {
            _denk.Configure(m, o, p);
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

        public virtual void SetVerbose(bool m)
        {
            _denk.SetVerbose(m);
        }

        public virtual void Apply(System.String m)
        {
            _denk.Apply(m);
        }

        public virtual void SetOutputPath(System.String m)
        {
            _denk.SetOutputPath(m);
        }

        public virtual void SetDepth(System.Int32 m)
        {
            _denk.SetDepth(m);
        }

        public virtual void Apply(System.Int32 m)
        {
            _denk.Apply(m);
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
