using System;
using System.IO;
using log4net;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace App.Flyouts
{
    /// <summary>
    /// Where the app's files are, and the small stores and outlets its code shares: saved values,
    /// the clipboard, fault reports, default brushes.
    /// </summary>
    internal static class AppPaths
    {
        private static readonly ILog log = MyLogManager.GetLogger(typeof(AppPaths).FullName);

        /// <summary>The root of the installed app files, as an application URI.</summary>
        public static string AppRootUri = "ms-appx:///";

        /// <summary>Saves a value under a key in the app's local folder.</summary>
        public static void SetValue(string key, string value)
        {
            File.WriteAllText(ValuePath(key), value ?? "");
        }

        /// <summary>The value saved under key, or null.</summary>
        public static string GetValue(string key)
        {
            var path = ValuePath(key);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        private static string ValuePath(string key)
        {
            return Path.Combine(ApplicationData.Current.LocalFolder.Path, key);
        }

        public static void CopyText(string text)
        {
            var package = new DataPackage();
            package.SetText(text);
            Clipboard.SetContent(package);
        }

        /// <summary>Reports a fault to the log.</summary>
        public static void ReportFault(string text)
        {
            log.Error(text);
        }

        /// <summary>The default brush of axis lines.</summary>
        public static Brush DefaultAxisBrush()
        {
            return new SolidColorBrush(Colors.Black);
        }

        /// <summary>The default brush of a piece.</summary>
        public static SolidColorBrush DefaultPieceBrush()
        {
            return new SolidColorBrush(Colors.Transparent);
        }
    }
}
