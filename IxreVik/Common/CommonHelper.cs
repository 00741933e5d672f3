/*
 * Writes a Windows Internet-shortcut (.url) file that points at an executable, either into a given
 * folder or onto the current user's desktop. It also reads a masked password from the console.
 * Shortcut failures are logged through the class logger and not rethrown, so callers get no signal
 * that the link was not made.
 */
namespace IxreVik.Common
{
    using System;
    using System.IO;

    public static class CommonHelper
    {
        public static void CreateExeShortcut(string linkName, string exeLocation, string targetLocation)
        {
            try
            {
                // An existing shortcut with the same name is deleted first, because File.Move
                // throws when the destination already exists.
                string linkPath = Path.Combine(targetLocation, linkName + ".url");
                if (File.Exists(linkPath))
                {
                    File.Delete(linkPath);
                }
                // The content is written to a new temporary file, which is then moved to the link
                // path.
                string tempFile = Path.GetTempFileName();
                using (StreamWriter writer = new StreamWriter(tempFile))
                {
                    writer.WriteLine("[InternetShortcut]");
                    writer.WriteLine("URL=file:///" + exeLocation);
                    writer.WriteLine("IconIndex=0");
                    // Only IconFile gets forward slashes, so C:\App\a.exe becomes C:/App/a.exe
                    // there; the URL line keeps the path exactly as given.
                    string icon = exeLocation.Replace('\\', '/');
                    writer.WriteLine("IconFile=" + icon);
                }
                File.Move(tempFile, linkPath);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        public static void CreateExeShortcutToDesktop(string linkName, string exeLocation)
        {
            CreateExeShortcut(linkName, exeLocation, Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        /// <summary>
        /// Reads keys without echoing them until Enter is pressed. Each printable character adds a
        /// '*', and Backspace erases the last character and its star by writing backspace, space,
        /// backspace. Backspace on an empty password and all other control keys, including Enter
        /// itself, are ignored.
        /// </summary>
        public static string ReadPasswordOnConsole()
        {
            string password = string.Empty;
            ConsoleKey key;
            do
            {
                ConsoleKeyInfo keyInfo = Console.ReadKey(true);
                key = keyInfo.Key;
                if (key == ConsoleKey.Backspace && password.Length > 0)
                {
                    Console.Write("\b \b");
                    password = password.Substring(0, password.Length - 1);
                }
                else if (!char.IsControl(keyInfo.KeyChar))
                {
                    Console.Write("*");
                    password += keyInfo.KeyChar.ToString();
                }
            } while (key != ConsoleKey.Enter);
            return password;
        }

        /// <summary>
        /// Obtained through MyLogManager.GetLogger, which returns a console logger if log4net
        /// fails.
        /// </summary>
        private static log4net.ILog log = log4net.MyLogManager.GetLogger("IxreVik.Common.CommonHelper");
    }
}
