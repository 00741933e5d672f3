/*
 * Builds a display name from the program's folder name, the aM separator and its extensionless
 * file name, e.g. Foo/bar.exe gives "Foo" + aM + "bar".
 */
using System.IO;
using App.EngineHost;
using ResourceKeys = BindingNames.ResourceKeys;

namespace Pages
{
    internal static class EngineNaming
    {
        public static string GetEngineDisplayName(this EngineWrapper wrapper)
        {
            return Path.GetFileName(Path.GetDirectoryName(wrapper.ProgramPath)) + ResourceKeys.aM() + Path.GetFileNameWithoutExtension(wrapper.ProgramPath);
        }
    }
}
