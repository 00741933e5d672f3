/*
 * Turns style text into XAML colors, brushes and font families, and deep-copies objects through a
 * JSON round trip. Text starting with the dU prefix goes to ColorHelper. Any other text is first
 * rewritten by a regex and then split into byte fields. Three fields give an opaque RGB color;
 * four give ARGB.
 */
namespace App.Flyouts
{
    using Microsoft.Toolkit.Uwp.Helpers;
    using Newtonsoft.Json;
    using System;
    using System.Text.RegularExpressions;
    using Windows.UI;
    using Windows.UI.Xaml.Media;

    internal class StyleConverter
    {
        public static Color ParseColor(string text)
        {
            if (text.StartsWith(BindingNames.ResourceKeys.dU()))
            {
                return ColorHelper.ToColor(text);
            }

            text = Regex.Replace(text, BindingNames.ResourceKeys.du(), BindingNames.ResourceKeys.cv());
            // The separators are comma, space and full-width comma, so mixed separators parse the
            // same way.
            string[] substrings = text.Trim().Split(new char[] { ',', ' ', '，' });
            // Any field count other than 3 or 4 falls through and returns black.
            Color color = Colors.Black;


            if (substrings.Length == 3)
            {
                // A field that is not numeric or lies outside 0 to 255 makes byte.Parse throw.
                color = Color.FromArgb(255, byte.Parse(substrings[0]), byte.Parse(substrings[1]), byte.Parse(substrings[2]));
            }
            else if (substrings.Length == 4)
            {
                color = Color.FromArgb(byte.Parse(substrings[0]), byte.Parse(substrings[1]), byte.Parse(substrings[2]), byte.Parse(substrings[3]));
            }

            return color;
        }
        public static SolidColorBrush CreateBrush(string text)
        {
            return new SolidColorBrush(ParseColor(text));
        }
        public static FontFamily CreateFontFamily(string text)
        {
            return new FontFamily(text);
        }
        public static T CloneViaJson<T>(T source)
        {
            // Only members that Json.NET serializes are carried over, so the clone shares no
            // references with source.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }
    }
}
