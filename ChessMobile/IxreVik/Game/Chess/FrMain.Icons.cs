using System;
using System.Collections.Generic;
using System.Text;
using App.Flyouts;
using Windows.UI.Xaml.Media.Imaging;

namespace IxreVik.Game.Chess
{
	partial class FrMain
	{
		private readonly Dictionary<string, BitmapImage> icons = new Dictionary<string, BitmapImage>();

		/// <summary>
		/// The page's icon for an icon key: the installed picture named after the key, made once
		/// per key and shared by every element that shows it.
		/// </summary>
		internal BitmapImage Icon(string iconKey)
		{
			if (!icons.TryGetValue(iconKey, out var icon))
			{
				icon = new BitmapImage(new Uri(AppPaths.AppRootUri + IconFileName(iconKey)));
				icons[iconKey] = icon;
			}
			return icon;
		}

		/// <summary>
		/// The key with each capital written as its small letter and '_', so that keys which
		/// differ only in case name different files where case is ignored (the build copies the
		/// installed files by case-blind names).
		/// </summary>
		private static string IconFileName(string iconKey)
		{
			var name = new StringBuilder();
			foreach (var c in iconKey)
			{
				name.Append(char.ToLowerInvariant(c));
				if (char.IsUpper(c))
				{
					name.Append('_');
				}
			}
			return name.ToString();
		}
	}
}
