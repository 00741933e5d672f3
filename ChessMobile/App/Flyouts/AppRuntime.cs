using IxreVik.Game.Chess;

namespace App.Flyouts
{
    /// <summary>
    /// The running app's settings and its registration state. The cloud engine code knows this
    /// class as R.
    /// </summary>
    internal static class AppRuntime
    {
        /// <summary>The settings loaded at start.</summary>
        public static Config Config2;

        /// <summary>
        /// Whether this copy of the app is registered. It holds no licence, so it is not.
        /// </summary>
        public static bool b()
        {
            return false;
        }

        /// <summary>The debug flag: off in this build.</summary>
        public static bool F()
        {
            return false;
        }
    }
}
