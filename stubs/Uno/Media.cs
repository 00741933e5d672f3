// Stand-in for Uno's colour, font and brush types: Windows.UI.Color/Colors, Windows.UI.Text
// FontWeight(s), Windows.UI.Xaml.Media (Brush, SolidColorBrush, ImageBrush,
// ImageSource, FontFamily, Stretch, AlignmentX/Y), Media.Imaging.BitmapImage (keeps the bytes it is
// given), Shapes (Shape, Ellipse, Rectangle), Uno's Windows.UI.Xaml.SolidColorBrushHelper, and the
// Windows Community Toolkit's Microsoft.Toolkit.Uwp.Helpers.ColorHelper.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Windows.Foundation;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media;

namespace Windows.UI
{
    public struct Color : IEquatable<Color>
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

        public bool Equals(Color other) => A == other.A && R == other.R && G == other.G && B == other.B;
        public override bool Equals(object obj) => obj is Color other && Equals(other);
        public override int GetHashCode() => (A << 24) | (R << 16) | (G << 8) | B;

        /// <summary>#AARRGGBB, as UWP prints a colour.</summary>
        public override string ToString() => "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2");
    }

    /// <summary>The named colours.</summary>
    public static class Colors
    {
        private static Color C(uint argb) => Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);

        private static readonly Lazy<Dictionary<string, Color>> _byName = new Lazy<Dictionary<string, Color>>(() =>
            typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(Color))
                .ToDictionary(p => p.Name, p => (Color)p.GetValue(null, null), StringComparer.OrdinalIgnoreCase));

        /// <summary>The colour of a name (any case); false for an unknown name.</summary>
        internal static bool TryGetNamed(string name, out Color color) => _byName.Value.TryGetValue(name ?? string.Empty, out color);

        public static Color AliceBlue => C(0xFFF0F8FF);
        public static Color AntiqueWhite => C(0xFFFAEBD7);
        public static Color Aqua => C(0xFF00FFFF);
        public static Color Aquamarine => C(0xFF7FFFD4);
        public static Color Azure => C(0xFFF0FFFF);
        public static Color Beige => C(0xFFF5F5DC);
        public static Color Bisque => C(0xFFFFE4C4);
        public static Color Black => C(0xFF000000);
        public static Color BlanchedAlmond => C(0xFFFFEBCD);
        public static Color Blue => C(0xFF0000FF);
        public static Color BlueViolet => C(0xFF8A2BE2);
        public static Color Brown => C(0xFFA52A2A);
        public static Color BurlyWood => C(0xFFDEB887);
        public static Color CadetBlue => C(0xFF5F9EA0);
        public static Color Chartreuse => C(0xFF7FFF00);
        public static Color Chocolate => C(0xFFD2691E);
        public static Color Coral => C(0xFFFF7F50);
        public static Color CornflowerBlue => C(0xFF6495ED);
        public static Color Cornsilk => C(0xFFFFF8DC);
        public static Color Crimson => C(0xFFDC143C);
        public static Color Cyan => C(0xFF00FFFF);
        public static Color DarkBlue => C(0xFF00008B);
        public static Color DarkCyan => C(0xFF008B8B);
        public static Color DarkGoldenrod => C(0xFFB8860B);
        public static Color DarkGray => C(0xFFA9A9A9);
        public static Color DarkGreen => C(0xFF006400);
        public static Color DarkKhaki => C(0xFFBDB76B);
        public static Color DarkMagenta => C(0xFF8B008B);
        public static Color DarkOliveGreen => C(0xFF556B2F);
        public static Color DarkOrange => C(0xFFFF8C00);
        public static Color DarkOrchid => C(0xFF9932CC);
        public static Color DarkRed => C(0xFF8B0000);
        public static Color DarkSalmon => C(0xFFE9967A);
        public static Color DarkSeaGreen => C(0xFF8FBC8F);
        public static Color DarkSlateBlue => C(0xFF483D8B);
        public static Color DarkSlateGray => C(0xFF2F4F4F);
        public static Color DarkTurquoise => C(0xFF00CED1);
        public static Color DarkViolet => C(0xFF9400D3);
        public static Color DeepPink => C(0xFFFF1493);
        public static Color DeepSkyBlue => C(0xFF00BFFF);
        public static Color DimGray => C(0xFF696969);
        public static Color DodgerBlue => C(0xFF1E90FF);
        public static Color Firebrick => C(0xFFB22222);
        public static Color FloralWhite => C(0xFFFFFAF0);
        public static Color ForestGreen => C(0xFF228B22);
        public static Color Fuchsia => C(0xFFFF00FF);
        public static Color Gainsboro => C(0xFFDCDCDC);
        public static Color GhostWhite => C(0xFFF8F8FF);
        public static Color Gold => C(0xFFFFD700);
        public static Color Goldenrod => C(0xFFDAA520);
        public static Color Gray => C(0xFF808080);
        public static Color Green => C(0xFF008000);
        public static Color GreenYellow => C(0xFFADFF2F);
        public static Color Honeydew => C(0xFFF0FFF0);
        public static Color HotPink => C(0xFFFF69B4);
        public static Color IndianRed => C(0xFFCD5C5C);
        public static Color Indigo => C(0xFF4B0082);
        public static Color Ivory => C(0xFFFFFFF0);
        public static Color Khaki => C(0xFFF0E68C);
        public static Color Lavender => C(0xFFE6E6FA);
        public static Color LavenderBlush => C(0xFFFFF0F5);
        public static Color LawnGreen => C(0xFF7CFC00);
        public static Color LemonChiffon => C(0xFFFFFACD);
        public static Color LightBlue => C(0xFFADD8E6);
        public static Color LightCoral => C(0xFFF08080);
        public static Color LightCyan => C(0xFFE0FFFF);
        public static Color LightGoldenrodYellow => C(0xFFFAFAD2);
        public static Color LightGray => C(0xFFD3D3D3);
        public static Color LightGreen => C(0xFF90EE90);
        public static Color LightPink => C(0xFFFFB6C1);
        public static Color LightSalmon => C(0xFFFFA07A);
        public static Color LightSeaGreen => C(0xFF20B2AA);
        public static Color LightSkyBlue => C(0xFF87CEFA);
        public static Color LightSlateGray => C(0xFF778899);
        public static Color LightSteelBlue => C(0xFFB0C4DE);
        public static Color LightYellow => C(0xFFFFFFE0);
        public static Color Lime => C(0xFF00FF00);
        public static Color LimeGreen => C(0xFF32CD32);
        public static Color Linen => C(0xFFFAF0E6);
        public static Color Magenta => C(0xFFFF00FF);
        public static Color Maroon => C(0xFF800000);
        public static Color MediumAquamarine => C(0xFF66CDAA);
        public static Color MediumBlue => C(0xFF0000CD);
        public static Color MediumOrchid => C(0xFFBA55D3);
        public static Color MediumPurple => C(0xFF9370DB);
        public static Color MediumSeaGreen => C(0xFF3CB371);
        public static Color MediumSlateBlue => C(0xFF7B68EE);
        public static Color MediumSpringGreen => C(0xFF00FA9A);
        public static Color MediumTurquoise => C(0xFF48D1CC);
        public static Color MediumVioletRed => C(0xFFC71585);
        public static Color MidnightBlue => C(0xFF191970);
        public static Color MintCream => C(0xFFF5FFFA);
        public static Color MistyRose => C(0xFFFFE4E1);
        public static Color Moccasin => C(0xFFFFE4B5);
        public static Color NavajoWhite => C(0xFFFFDEAD);
        public static Color Navy => C(0xFF000080);
        public static Color OldLace => C(0xFFFDF5E6);
        public static Color Olive => C(0xFF808000);
        public static Color OliveDrab => C(0xFF6B8E23);
        public static Color Orange => C(0xFFFFA500);
        public static Color OrangeRed => C(0xFFFF4500);
        public static Color Orchid => C(0xFFDA70D6);
        public static Color PaleGoldenrod => C(0xFFEEE8AA);
        public static Color PaleGreen => C(0xFF98FB98);
        public static Color PaleTurquoise => C(0xFFAFEEEE);
        public static Color PaleVioletRed => C(0xFFDB7093);
        public static Color PapayaWhip => C(0xFFFFEFD5);
        public static Color PeachPuff => C(0xFFFFDAB9);
        public static Color Peru => C(0xFFCD853F);
        public static Color Pink => C(0xFFFFC0CB);
        public static Color Plum => C(0xFFDDA0DD);
        public static Color PowderBlue => C(0xFFB0E0E6);
        public static Color Purple => C(0xFF800080);
        public static Color Red => C(0xFFFF0000);
        public static Color RosyBrown => C(0xFFBC8F8F);
        public static Color RoyalBlue => C(0xFF4169E1);
        public static Color SaddleBrown => C(0xFF8B4513);
        public static Color Salmon => C(0xFFFA8072);
        public static Color SandyBrown => C(0xFFF4A460);
        public static Color SeaGreen => C(0xFF2E8B57);
        public static Color SeaShell => C(0xFFFFF5EE);
        public static Color Sienna => C(0xFFA0522D);
        public static Color Silver => C(0xFFC0C0C0);
        public static Color SkyBlue => C(0xFF87CEEB);
        public static Color SlateBlue => C(0xFF6A5ACD);
        public static Color SlateGray => C(0xFF708090);
        public static Color Snow => C(0xFFFFFAFA);
        public static Color SpringGreen => C(0xFF00FF7F);
        public static Color SteelBlue => C(0xFF4682B4);
        public static Color Tan => C(0xFFD2B48C);
        public static Color Teal => C(0xFF008080);
        public static Color Thistle => C(0xFFD8BFD8);
        public static Color Tomato => C(0xFFFF6347);
        public static Color Transparent => C(0x00FFFFFF);
        public static Color Turquoise => C(0xFF40E0D0);
        public static Color Violet => C(0xFFEE82EE);
        public static Color Wheat => C(0xFFF5DEB3);
        public static Color White => C(0xFFFFFFFF);
        public static Color WhiteSmoke => C(0xFFF5F5F5);
        public static Color Yellow => C(0xFFFFFF00);
        public static Color YellowGreen => C(0xFF9ACD32);
    }
}

namespace Windows.UI.Text
{
    public struct FontWeight : IEquatable<FontWeight>
    {
        public FontWeight(ushort weight) { Weight = weight; }

        public ushort Weight { get; set; }

        public bool Equals(FontWeight other) => Weight == other.Weight;
        public override bool Equals(object obj) => obj is FontWeight other && Equals(other);
        public override int GetHashCode() => Weight;
        public override string ToString() => Weight.ToString(CultureInfo.InvariantCulture);
    }

    public static class FontWeights
    {
        public static FontWeight Normal => new FontWeight(400);
        public static FontWeight Bold => new FontWeight(700);
        public static FontWeight ExtraBold => new FontWeight(800);
    }
}

namespace Windows.UI.Xaml.Media
{
    /// <summary>
    /// This stub has only Fill and Uniform. UWP also has None and UniformToFill.
    /// </summary>
    public enum Stretch { Fill = 1, Uniform = 2 }

    /// <summary>
    /// Right is not defined here, unlike UWP.
    /// </summary>
    public enum AlignmentX { Left = 0, Center = 1 }

    /// <summary>
    /// Bottom is not defined here, unlike UWP.
    /// </summary>
    public enum AlignmentY { Top = 0, Center = 1 }

    public class Brush : DependencyObject
    {
    }

    public class SolidColorBrush : Brush
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register(
            nameof(Color), typeof(Color), typeof(SolidColorBrush), new PropertyMetadata(default(Color)));

        public SolidColorBrush() { }

        public SolidColorBrush(Color color) { Color = color; }

        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }

        public override string ToString() => Color.ToString();
    }

    public class TileBrush : Brush
    {
        public static readonly DependencyProperty StretchProperty = DependencyProperty.Register(
            nameof(Stretch), typeof(Stretch), typeof(TileBrush), new PropertyMetadata(Stretch.Fill));
        public static readonly DependencyProperty AlignmentXProperty = DependencyProperty.Register(
            nameof(AlignmentX), typeof(AlignmentX), typeof(TileBrush), new PropertyMetadata(AlignmentX.Center));
        public static readonly DependencyProperty AlignmentYProperty = DependencyProperty.Register(
            nameof(AlignmentY), typeof(AlignmentY), typeof(TileBrush), new PropertyMetadata(AlignmentY.Center));

        public Stretch Stretch { get => (Stretch)GetValue(StretchProperty); set => SetValue(StretchProperty, value); }
        public AlignmentX AlignmentX { get => (AlignmentX)GetValue(AlignmentXProperty); set => SetValue(AlignmentXProperty, value); }
        public AlignmentY AlignmentY { get => (AlignmentY)GetValue(AlignmentYProperty); set => SetValue(AlignmentYProperty, value); }
    }

    public class ImageBrush : TileBrush
    {
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(
            nameof(ImageSource), typeof(ImageSource), typeof(ImageBrush), new PropertyMetadata(null));

        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
    }

    public class ImageSource : DependencyObject { }

    public class FontFamily
    {
        public FontFamily(string familyName) { Source = familyName; }

        public string Source { get; }

        public override string ToString() => Source;
    }
}

namespace Windows.UI.Xaml.Media.Imaging
{
    public class BitmapSource : ImageSource
    {
        /// <summary>Stand-in: the encoded image bytes last given to SetSourceAsync.</summary>
        public byte[] SourceBytes { get; private set; }

        /// <summary>Pixel size read from a PNG header, else 0.</summary>
        public int PixelWidth { get; private set; }
        public int PixelHeight { get; private set; }

        /// <summary>Reads the whole stream now and keeps its bytes; the action is already complete.</summary>
        public IAsyncAction SetSourceAsync(IRandomAccessStream streamSource)
        {
            // This stub reads the stream and finishes before it returns, unlike UWP, which decodes
            // the image asynchronously. A null or unreadable stream is not thrown to the caller:
            // the fault ends up in the returned action.
            try
            {
                Keep(streamSource);
                return System.Threading.Tasks.Task.FromResult<object>(null).AsAsyncAction();
            }
            catch (Exception ex)
            {
                var tcs = new System.Threading.Tasks.TaskCompletionSource<object>();
                tcs.SetException(ex);
                return tcs.Task.AsAsyncAction();
            }
        }

        private void Keep(IRandomAccessStream streamSource)
        {
            if (streamSource == null) throw new ArgumentNullException(nameof(streamSource));
            using (var memory = new MemoryStream())
            {
                streamSource.AsStream().CopyTo(memory);
                SourceBytes = memory.ToArray();
            }
            var b = SourceBytes;
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == (byte)'P' && b[2] == (byte)'N' && b[3] == (byte)'G')
            {
                // The size comes from the big-endian width and height in a PNG's IHDR header. Any
                // other format, or fewer than 24 bytes, leaves both at 0, whereas UWP reports the
                // decoded size of every format it supports.
                PixelWidth = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                PixelHeight = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
            }
            else
            {
                PixelWidth = PixelHeight = 0;
            }
            // This is raised inside SetSourceAsync, before the action is handed back, so a handler
            // attached after the call never runs. UWP raises ImageOpened later, once decoding is
            // done.
            ImageOpened?.Invoke(this, new RoutedEventArgs(this));
        }

        public event RoutedEventHandler ImageOpened;
    }

    public class BitmapImage : BitmapSource
    {
        public static readonly DependencyProperty UriSourceProperty = DependencyProperty.Register(
            nameof(UriSource), typeof(Uri), typeof(BitmapImage), new PropertyMetadata(null));
        public static readonly DependencyProperty DecodePixelWidthProperty = DependencyProperty.Register(
            nameof(DecodePixelWidth), typeof(int), typeof(BitmapImage), new PropertyMetadata(0));
        public static readonly DependencyProperty DecodePixelHeightProperty = DependencyProperty.Register(
            nameof(DecodePixelHeight), typeof(int), typeof(BitmapImage), new PropertyMetadata(0));

        public BitmapImage() { }

        public BitmapImage(Uri uriSource) { UriSource = uriSource; }

        /// <summary>
        /// Setting UriSource only stores the Uri here. Nothing is loaded, and SourceBytes, the
        /// pixel size and ImageOpened are untouched, unlike UWP, which fetches and decodes the
        /// image.
        /// </summary>
        public Uri UriSource { get => (Uri)GetValue(UriSourceProperty); set => SetValue(UriSourceProperty, value); }
        /// <summary>
        /// The decode size is stored but never applied to the pixel size, unlike UWP, which decodes
        /// to the requested size.
        /// </summary>
        public int DecodePixelWidth { get => (int)GetValue(DecodePixelWidthProperty); set => SetValue(DecodePixelWidthProperty, value); }
        public int DecodePixelHeight { get => (int)GetValue(DecodePixelHeightProperty); set => SetValue(DecodePixelHeightProperty, value); }
    }
}

namespace Windows.UI.Xaml.Shapes
{
    public class Shape : FrameworkElement
    {
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register(
            nameof(Fill), typeof(Brush), typeof(Shape), new PropertyMetadata(null));
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(
            nameof(Stroke), typeof(Brush), typeof(Shape), new PropertyMetadata(null));
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(
            nameof(StrokeThickness), typeof(double), typeof(Shape), new PropertyMetadata(1d));

        public Brush Fill { get => (Brush)GetValue(FillProperty); set => SetValue(FillProperty, value); }
        public Brush Stroke { get => (Brush)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }
        public double StrokeThickness { get => (double)GetValue(StrokeThicknessProperty); set => SetValue(StrokeThicknessProperty, value); }
    }

    public class Ellipse : Shape { }

    public class Rectangle : Shape
    {
    }
}

namespace Windows.UI.Xaml
{
    /// <summary>Uno's brush shortcuts: a new SolidColorBrush per named colour, and FromARGB.</summary>
    public static class SolidColorBrushHelper
    {
        public static SolidColorBrush FromARGB(byte a, byte r, byte g, byte b) => new SolidColorBrush(Color.FromArgb(a, r, g, b));

        public static SolidColorBrush FromARGB(int a, int r, int g, int b) => FromARGB((byte)a, (byte)r, (byte)g, (byte)b);
        public static SolidColorBrush Blue => new SolidColorBrush(Colors.Blue);
        public static SolidColorBrush LightGray => new SolidColorBrush(Colors.LightGray);
        public static SolidColorBrush Red => new SolidColorBrush(Colors.Red);
        public static SolidColorBrush Transparent => new SolidColorBrush(Colors.Transparent);
        public static SolidColorBrush White => new SolidColorBrush(Colors.White);
    }
}

namespace Microsoft.Toolkit.Uwp.Helpers
{
    using Windows.UI;

    /// <summary>The toolkit's colour parsing and printing.</summary>
    public static class ColorHelper
    {
        /// <summary>Parses "#AARRGGBB", "#RRGGBB", "#ARGB", "#RGB", "sc#A,R,G,B" / "sc#R,G,B" (0..1)
        /// or a colour name from Colors (any case). Throws FormatException otherwise.</summary>
        public static Color ToColor(this string colorString)
        {
            if (string.IsNullOrEmpty(colorString)) throw new ArgumentException("A colour text is required.", nameof(colorString));
            var text = colorString.Trim();
            if (text[0] == '#')
            {
                var hex = text.Substring(1);
                if (!uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v)) throw new FormatException("The string '" + colorString + "' is not a recognized colour.");
                switch (hex.Length)
                {
                    case 8: return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
                    case 6: return Color.FromArgb(255, (byte)(v >> 16), (byte)(v >> 8), (byte)v);
                    case 4: return Color.FromArgb(Nibble(v >> 12), Nibble(v >> 8), Nibble(v >> 4), Nibble(v));
                    case 3: return Color.FromArgb(255, Nibble(v >> 8), Nibble(v >> 4), Nibble(v));
                }
                throw new FormatException("The string '" + colorString + "' is not a recognized colour.");
            }
            if (text.Length > 3 && text.StartsWith("sc#", StringComparison.OrdinalIgnoreCase))
            {
                var parts = text.Substring(3).Split(',').Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
                byte S(double x) => (byte)Math.Round(Math.Max(0, Math.Min(1, x)) * 255);
                if (parts.Length == 4) return Color.FromArgb(S(parts[0]), S(parts[1]), S(parts[2]), S(parts[3]));
                if (parts.Length == 3) return Color.FromArgb(255, S(parts[0]), S(parts[1]), S(parts[2]));
                throw new FormatException("The string '" + colorString + "' is not a recognized colour.");
            }
            if (Colors.TryGetNamed(text, out var named)) return named;
            throw new FormatException("The string '" + colorString + "' is not a recognized colour.");
        }

        private static byte Nibble(uint value) => (byte)((value & 0xF) * 17);
    }
}
