// AppSettings: the loaded settings under the name the engines use.
using IxreVik.Game.Chess;

namespace App.Flyouts
{
    internal static class AppSettings
    {
        public static Config Current
        {
            get { return AppRuntime.Config2; }
        }
    }
}
