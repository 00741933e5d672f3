// The engine interfaces: Pages.EngineControl, the host
// interface Pages.IEngineHost, the host states Pages.EngineState, Pages.EngineProfile, and the
// cloud socket's callbacks Pages.WebSocket*Callback. The alias below joins another name (R is
// AppRuntime's).
global using R = global::App.Flyouts.AppRuntime;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IxreVik.Common;
using IxreVik.Game.Chess;

namespace Pages
{
    /// <summary>
    /// An engine as the session, its wrapper (EngineProxy) and the books see it: EngineProxy's
    /// members in its order. The engine helpers also call them by the forms in
    /// App.EngineHost.EngineCalls.
    /// </summary>
    internal interface EngineControl
    {
        /// <summary>The wrapper that owns the engine; null when none does (no restart then).</summary>
        App.EngineHost.EngineWrapper Owner { get; set; }
        EngineSetting EngineConfig { get; set; }
        EngineProfile Profile { get; set; }
        /// <summary>The engine program's path.</summary>
        string ProgramPath { get; }
        string Path { get; }
        EngineType EngineKind { get; }
        /// <summary>True while a ponder search runs.</summary>
        bool IsPondering { get; }
        bool IsRunning { get; }
        bool IsActive { get; }
        Guid Id { get; }
        string Description { get; set; }
        bool IsEnabled { get; set; }
        /// <summary>The host the engine runs in.</summary>
        IEngineHost Host { get; }
        /// <summary>The position changed outside a move: false for an engine just restarted.</summary>
        void StartNewGame(bool startCompute);
        /// <summary>Stops thinking; the running search's move is not played.</summary>
        void StopSearch();
        /// <summary>Book moves for position keys, as CSV.</summary>
        string QueryBookItems(List<string> keys);
        void Start();
        /// <summary>The host's state.</summary>
        EngineState GetHostState();
        void Stop();
        void Dispose();
        void Release();
        void Refresh();
        /// <summary>When the engine program started.</summary>
        DateTime GetStartTime();
        /// <summary>Searches a position (FEN, cz, moves): ponder flag, position, banned moves.</summary>
        void StartSearch(bool ponder, string position, string banned);
        void Pause();
        bool HasPendingWork();
        void Save();
        /// <summary>Background thinking on or off.</summary>
        void SetBackgroundThinking(bool on);
        void Apply(string m);
        void SetOutputPath(string path);
        void SetHashSize(int hashSize);
        void SetThreads(int threads);
        void SetName(string name);
        void SetDescription(string description);
        void SetEnabled(bool enabled);
        void Open();
        void SetReady(bool ready);
        void Execute(string m, string o, string p);
    }

    /// <summary>EngineProxy.Profile's type; nothing uses it.</summary>
    internal interface EngineProfile
    {
    }

    /// <summary>
    /// The host an engine runs in (ProcessEngine, CloudEngineClient). Their start, write, exit and
    /// start-time members differ in name; EngineBase and EngineCalls.HasExited reach them by type.
    /// </summary>
    internal interface IEngineHost
    {
        void AddOutputHandler(Action<string> handler);
        void RemoveOutputHandler(Action<string> handler);
        void AddErrorHandler(Action<string> handler);
        void RemoveErrorHandler(Action<string> handler);
        EngineState GetStatus();
        void Stop();
        void Dispose();
    }

    /// <summary>A host's state.</summary>
    [Flags]
    internal enum EngineState
    {
        Alive = 0,
        Dead = 1
    }

    /// <summary>The cloud socket opened: the server's config, and a second text.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void WebSocketOpenedCallback([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string config, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string unused);

    /// <summary>A message from the cloud socket.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void WebSocketMessageCallback([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string message);

    /// <summary>An error of the cloud socket.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void WebSocketErrorCallback([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string error);

    /// <summary>The cloud socket closed.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void WebSocketClosedCallback();
}
