// Written for the first commit's missing engine interfaces: Pages.EngineControl, the host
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
    /// members in its order. GameSession calls them by letters (IxreVik.Game.Chess.Engines), the
    /// engine helpers by the forms in App.EngineHost.EngineCalls.
    /// </summary>
    internal interface EngineControl
    {
        /// <summary>The wrapper that owns the engine; null when none does (no restart then).</summary>
        App.EngineHost.EngineWrapper Options { get; set; }
        EngineSetting EngineConfig { get; set; }
        EngineProfile Profile { get; set; }
        /// <summary>The engine program's path.</summary>
        string Title { get; }
        string Path { get; }
        EngineType EngineKind { get; }
        /// <summary>True while a ponder search runs.</summary>
        bool IsReady { get; }
        bool IsRunning { get; }
        bool IsActive { get; }
        Guid Id { get; }
        string Description { get; set; }
        bool IsEnabled { get; set; }
        /// <summary>The host the engine runs in.</summary>
        IEngineHost Status { get; }
        /// <summary>The position changed outside a move: false for an engine just restarted.</summary>
        void Apply(bool m);
        /// <summary>Stops thinking; the running search's move is not played.</summary>
        void Reset();
        /// <summary>Book moves for position keys, as CSV.</summary>
        string Format(List<string> m);
        void Start();
        /// <summary>The host's state.</summary>
        EngineState CreateSession();
        void Stop();
        void Dispose();
        void Release();
        void Refresh();
        /// <summary>When the engine program started.</summary>
        DateTime GetTimestamp();
        /// <summary>Searches a position (FEN, cz, moves): ponder flag, position, banned moves.</summary>
        void Configure(bool m, string o, string p);
        void Pause();
        bool HasPendingWork();
        void Save();
        /// <summary>Background thinking on or off.</summary>
        void SetVerbose(bool m);
        void Apply(string m);
        void SetOutputPath(string m);
        /// <summary>Hash size.</summary>
        void SetDepth(int m);
        /// <summary>Thread count.</summary>
        void Apply(int m);
        void SetName(string m);
        void SetDescription(string m);
        void SetEnabled(bool m);
        void Open();
        void SetReady(bool m);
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

    /// <summary>OpenbookLoader's call form of EngineControl.Format.</summary>
    internal static class BookQueries
    {
        public static string QueryBookItems(this EngineControl engine, List<string> keys)
        {
            return engine.Format(keys);
        }
    }
}
