/*
 * Resolves a config file path. A relative path that is not found as given is tried under the
 * application base directory, then under the current directory. The last candidate is returned
 * even if it is missing, after a trace message.
 */
namespace IxreVik.Common
{
    using System;
    using System.Diagnostics;
    using System.IO;

    public class ConfigFilePath
    {
        public static string GetConfigFilePath(string originalFilePath)
        {
            string path = originalFilePath;
            if (!File.Exists(path) && !Path.IsPathRooted(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, originalFilePath);
                if (!File.Exists(path))
                {
                    path = Path.Combine(Directory.GetCurrentDirectory(), originalFilePath);
                }
            }
            if (!File.Exists(path))
            {
                Trace.WriteLine("Config File does not exists: " + originalFilePath);
            }
            return path;
        }
    }
}
