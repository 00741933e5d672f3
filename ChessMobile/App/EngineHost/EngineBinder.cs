// EngineBinder, which GameSession.TryInitEngine calls.
using System.IO;
using IxreVik.Game.Chess;
using App.Flyouts;
using Pages;
using Windows.ApplicationModel;

namespace App.EngineHost
{
    internal static class EngineBinder
    {
        /// <summary>
        /// Builds and starts the engine program the setting names, with the adapter its type has a
        /// place for (EngineBase.Create), and puts it in the wrapper. A relative program path is in
        /// the app's installed files; a Cloud engine's is the server's address.
        /// </summary>
        public static void BindEngine(GameSession session, EngineWrapper wrapper, EngineSetting setting, string arguments, EngineType type)
        {
            EngineConfigItem item = AppRuntime.Config2.EngineConfigItemByGuid(setting.EngineGuid);
            EngineBase engine = EngineBase.Create(new EngineOptions { Session = session, Setting = setting, Name = type == EngineType.Cloud ? item.FilePath : Path.Combine(Package.Current.InstalledLocation.Path, item.FilePath), Arguments = arguments, Type = type }, wrapper);
            wrapper.AttachEngine(engine);
        }
    }
}
