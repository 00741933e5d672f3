// TEMPORARY (not committed): placeholders so GameSession compiles before the engine/book/record work lands.
using System;
using System.Collections.Generic;
namespace App.EngineHost { internal interface EngineWrapper : global::Pages.EngineControl, global::Pages.BookQueryEngine { global::Pages.EngineControl _GetInnerTarget(); }
  internal class CloudEngineClient {}
  internal static class EngineBinder { public static void A(App.Flyouts.GameSession s, EngineWrapper w, IxreVik.Game.Chess.EngineSetting st, string args, IxreVik.Game.Chess.EngineType t) { throw new NotImplementedException(); } } }
namespace IxreVik.Game.Chess.Engines { class X {} }
namespace Engines { internal class ProbeEngine : IDisposable { public ProbeEngine(App.Flyouts.GameSession s, string n, string a) {} public bool WaitForReady(out bool pf) { pf=false; return false; } public void Dispose() {} } }
namespace Pages {
  internal interface BookQueryEngine { string QueryBookItems(List<string> keys); }
  [Flags] internal enum EngineState { A = 0, a = 1 }
  internal interface EngineControl { void A(int h); void a(int t); void A(bool p, string pos, string banned); void a(bool b); void B(bool b); bool D(); void g(); EngineState h(); DateTime j(); IxreVik.Game.Chess.EngineType c(); object A(); IxreVik.Game.Chess.EngineSetting a(); object G(); }
  internal static class EngineExtensions { public static App.EngineHost.EngineWrapper CreateTarget() => null; public static bool HasInnerTarget(App.EngineHost.EngineWrapper w) => false; public static void RestartEngine(App.EngineHost.EngineWrapper w) {} }
}
