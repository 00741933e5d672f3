/*
 * Wraps a Pages.EngineControl and forwards every property and method to it, keeping no state
 * besides the target reference set through _SetInnerTarget. That target must be set before any
 * other member is used; otherwise each call fails with a NullReferenceException. Because the
 * members are virtual, a subclass can intercept single calls while the rest still pass straight
 * through.
 */
using IxreVik.Common;
using IxreVik.DynamicLoader.StaticInterface;
using IxreVik.Game.Chess;
using System;
using System.Collections.Generic;

namespace Proxies
{
    /// <summary>
    /// Serializing the proxy also serializes its target, so the target's runtime type must be
    /// serializable as well.
    /// </summary>
    [Serializable]
    class EngineProxy : ITargetProxy<Pages.EngineControl>, Pages.EngineControl, App.EngineHost.EngineWrapper
    {
        private Pages.EngineControl _target;

        /// <summary>
        /// Returns and sets the target's Owner, never this proxy, even though the proxy
        /// implements the same type.
        /// </summary>
        public virtual App.EngineHost.EngineWrapper Owner
        {
            get { return _target.Owner; }
            set { _target.Owner = value; }
        }

        public virtual EngineSetting EngineConfig
        {
            get { return _target.EngineConfig; }
            set { _target.EngineConfig = value; }
        }

        public virtual Pages.EngineProfile Profile
        {
            get { return _target.Profile; }
            set { _target.Profile = value; }
        }

        public virtual string ProgramPath
        {
            get { return _target.ProgramPath; }
        }

        public virtual string Path
        {
            get { return _target.Path; }
        }

        public virtual EngineType EngineKind
        {
            get { return _target.EngineKind; }
        }

        public virtual bool IsPondering
        {
            get { return _target.IsPondering; }
        }

        public virtual bool IsRunning
        {
            get { return _target.IsRunning; }
        }

        public virtual bool IsActive
        {
            get { return _target.IsActive; }
        }

        public virtual Guid Id
        {
            get { return _target.Id; }
        }

        public virtual string Description
        {
            get { return _target.Description; }
            set { _target.Description = value; }
        }

        public virtual bool IsEnabled
        {
            get { return _target.IsEnabled; }
            set { _target.IsEnabled = value; }
        }

        /// <summary>
        /// Unlike the other members, Host is not virtual, so subclasses cannot override it.
        /// </summary>
        public Pages.IEngineHost Host
        {
            get { return _target.Host; }
        }


        /// <summary>
        /// Replaces the target outright, and later calls go to the new one. Passing null makes
        /// every forwarding member throw until a target is set again.
        /// </summary>
        public virtual void _SetInnerTarget(Pages.EngineControl target)
        {
            _target = target;
        }

        /// <summary>
        /// Returns the raw target, so calls made on it bypass any override that a subclass adds to
        /// this proxy.
        /// </summary>
        public virtual Pages.EngineControl _GetInnerTarget()
        {
            return _target;
        }


        /// <summary>
        /// Each member reaches the member of the same name on the target.
        /// </summary>
        public virtual void StartNewGame(bool startCompute)
        {
            _target.StartNewGame(startCompute);
        }

        public virtual void StopSearch()
        {
            _target.StopSearch();
        }

        /// <summary>
        /// The keys list is passed by reference, so any change the target makes to it is visible to
        /// the caller.
        /// </summary>
        public virtual System.String QueryBookItems(List<System.String> keys)
        {
            return _target.QueryBookItems(keys);
        }

        public virtual void Start()
        {
            _target.Start();
        }

        public virtual Pages.EngineState GetHostState()
        {
            return _target.GetHostState();
        }

        public virtual void Stop()
        {
            _target.Stop();
        }

        /// <summary>
        /// Disposing the proxy disposes the shared target, so any other holder of that target is
        /// left with a disposed object. The proxy itself keeps the reference.
        /// </summary>
        public virtual void Dispose()
        {
            _target.Dispose();
        }

        public virtual void Release()
        {
            _target.Release();
        }

        public virtual void Refresh()
        {
            _target.Refresh();
        }

        /// <summary>
        /// The time comes from the target, not from when this proxy was created or attached.
        /// </summary>
        public virtual DateTime GetStartTime()
        {
            return _target.GetStartTime();
        }

        /// <summary>
        /// All three arguments reach the target exactly as given, with no check here for null or
        /// empty strings.
        /// </summary>
        public virtual void StartSearch(bool ponder, System.String position, System.String banned)
        {
            _target.StartSearch(ponder, position, banned);
        }

        public virtual void Pause()
        {
            _target.Pause();
        }

        public virtual bool HasPendingWork()
        {
            return _target.HasPendingWork();
        }

        public virtual void Save()
        {
            _target.Save();
        }

        public virtual void SetBackgroundThinking(bool on)
        {
            _target.SetBackgroundThinking(on);
        }

        public virtual void Apply(System.String m)
        {
            _target.Apply(m);
        }

        public virtual void SetOutputPath(System.String path)
        {
            _target.SetOutputPath(path);
        }

        /// <summary>
        /// Any range check on the size is left to the target.
        /// </summary>
        public virtual void SetHashSize(System.Int32 hashSize)
        {
            _target.SetHashSize(hashSize);
        }

        /// <summary>
        /// The thread count is passed through with no check here.
        /// </summary>
        public virtual void SetThreads(System.Int32 threads)
        {
            _target.SetThreads(threads);
        }

        public virtual void SetName(System.String name)
        {
            _target.SetName(name);
        }

        public virtual void SetDescription(System.String description)
        {
            _target.SetDescription(description);
        }

        public virtual void SetEnabled(System.Boolean enabled)
        {
            _target.SetEnabled(enabled);
        }

        public virtual void Open()
        {
            _target.Open();
        }

        public virtual void SetReady(System.Boolean ready)
        {
            _target.SetReady(ready);
        }

        public virtual void Execute(System.String m, System.String o, System.String p)
        {
            _target.Execute(m, o, p);
        }

    }
}
