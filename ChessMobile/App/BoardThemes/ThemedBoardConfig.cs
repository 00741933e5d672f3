/*
 * Loads a board theme's XML settings from the app package and turns them into XAML brushes for
 * drawing the board. LoadConfigAsync picks a theme folder, falls back to the default folder if the
 * file is missing, deserializes the file through DeserializeConfigAsync, and fills in defaults.
 * The constructor takes those settings from a loaded config. ApplyBrushesAsync and
 * CreateBoardBackgroundBrush then build brushes from its color strings and image path. Image files
 * are read through LoadBytes, which keeps every file's bytes in a static cache keyed by URI.
 */
using IxreVik.Common;
using IxreVik.Game.Chess;
using App.Flyouts;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Brush = Windows.UI.Xaml.Media.Brush;
using FontFamily = Windows.UI.Xaml.Media.FontFamily;
using ResourceKeys = BindingNames.ResourceKeys;

namespace App.BoardThemes {
    internal class ThemedBoardConfig : BoardConfig {

		public static ThemedBoardConfig Instance;

		private static ILog Log = MyLogManager.GetLogger(ResourceKeys.Db());

		public ImageBrush BoardBackgroundBrush { get; set; }

		public ImageBrush ChessmanBackgroundBrush { get; set; }

		public FontFamily ChessmanFontFamily { get; set; }

		public Brush BoardLineBrush { get; set; }

		public Brush RedChessmanFontBrush { get; set; }

		public Brush BlackChessmanFontBrush { get; set; }

		public Brush FirstTipArrowBrush { get; set; }

		public Brush SecondTipArrowBrush { get; set; }

		public Brush ChessmanTagBrush { get; set; }

		public Brush DarkChessOpacityMaskBrush { get; set; }

		public ThemedBoardConfig(BoardConfig source) {
			// Takes its settings from source through the shallow copy helper, so the color strings
			// and paths used below are those of the loaded config.
			Reflector.ShallowCopyFormBaseOrSourceObject(source, this, true);
		}

		/// <summary>
		/// Keyed by the full URI string. Nothing in this class removes entries, so each file read
		/// here stays in memory.
		/// </summary>
		private static Dictionary<string, byte[]> BytesCache = new Dictionary<string, byte[]>();
		private static readonly object CacheLock = new object();

		internal static byte[] LoadBytes(string uriString) {
			if (!BytesCache.ContainsKey(uriString)) {
				// The caller blocks until the read finishes. Running the work on the thread pool
				// lets the inner awaits resume on pool threads instead of a blocked caller's
				// synchronization context.
				var bytes = Task.Run(async delegate {
					byte[] result;
					var file = await StorageFile.GetFileFromApplicationUriAsync(new Uri(uriString));
					using (var stream = await file.OpenStreamForReadAsync()) {
						using (var memory = new MemoryStream()) {
							// Copying into a MemoryStream yields a plain array that later calls
							// can wrap in fresh streams.
							stream.CopyTo(memory);
							result = memory.ToArray();
						}
					}
					return result;
				}).GetAwaiter().GetResult();
				BytesCache[uriString] = bytes;
			}
			return BytesCache[uriString];
		}

		public ImageBrush CreateBoardBackgroundBrush() {
			// BasePath is the theme folder chosen by LoadConfigAsync, so the image path resolves
			// relative to that theme.
			var path = BasePath + ResourceKeys.amB() + BoardBackgroundPath;
			var bytes = LoadBytes(path);
			// Each call wraps the cached array in a new stream, so the cached bytes are read but
			// never consumed.
			var bitmap = CreateBitmap(new MemoryStream(bytes));
			return new ImageBrush {
				ImageSource = bitmap,
				AlignmentX = AlignmentX.Left,
				AlignmentY = AlignmentY.Top,
				Stretch = Stretch.Uniform
			};
		}

		public async Task ApplyBrushesAsync(BoardConfig config) {
			BoardLineBrush = StyleConverter.CreateBrush(BoardLineColorString);
			RedChessmanFontBrush = StyleConverter.CreateBrush(RedChessmanFontColorString);
			BlackChessmanFontBrush = StyleConverter.CreateBrush(BlackChessmanFontColorString);
			FirstTipArrowBrush = StyleConverter.CreateBrush(FirtTipArrowColorString);
			SecondTipArrowBrush = StyleConverter.CreateBrush(SecondTipArrowColorString);
			ChessmanTagBrush = StyleConverter.CreateBrush(ChessmanTagColorString);
			DarkChessOpacityMaskBrush = StyleConverter.CreateBrush(DarkChessOpacityMaskColorString);
		}

		/// <summary>
		/// A decode size of 0 leaves that dimension unset, so the image decodes at its natural
		/// size.
		/// </summary>
		public static BitmapImage CreateBitmap(Stream stream, int decodeWidth = 0, int decodeHeight = 0) {
			var bitmap = new BitmapImage();
			bitmap.DecodePixelWidth = decodeWidth;
			bitmap.DecodePixelHeight = decodeHeight;
			var randomAccessStream = stream.AsRandomAccessStream();
			bitmap.SetSourceAsync(randomAccessStream);
			return bitmap;
		}

		public static async Task<BoardConfig> LoadConfigAsync(string configPath) {
			BoardConfig config = null;
			try {
				var rootPath = AppPaths.AppRootUri;
				// A null or empty path, or a match on either key, selects the default folder. The
				// second key is compared after lowercasing. Any other value names a subfolder
				// under the themes root.
				var basePath = (string.IsNullOrEmpty(configPath) || configPath == ResourceKeys.aMJ() || configPath.ToLower() == ResourceKeys.ajN()) ? rootPath + ResourceKeys.aPi()
				: rootPath + ResourceKeys.aPJ() + configPath;
				var filePath = basePath + ResourceKeys.aPj();
				StorageFile file;
				// A missing theme file falls back to the default folder. If that file is also
				// missing, the outer catch handles it.
				try {
					file = await StorageFile.GetFileFromApplicationUriAsync(new Uri(filePath));
				} catch (Exception) {
					basePath = rootPath + ResourceKeys.aPi();
					filePath = basePath + ResourceKeys.aPj();
					file = await StorageFile.GetFileFromApplicationUriAsync(new Uri(filePath));
				}
				config = await DeserializeConfigAsync(file);
				// Later image paths are built from BasePath, so it must be the folder the file
				// actually came from.
				config.BasePath = basePath;
				// Files that omit these flags get true, so drawing stays on by default.
				if (!config.NeedDrawBoardLine.HasValue)
					config.NeedDrawBoardLine = true;
				if (!config.NeedDrawChessmanForeground.HasValue)
					config.NeedDrawChessmanForeground = true;
				if (config.BoardLineColorString == null) {
					config.BoardLineColorString = ResourceKeys.aPK();
				}
			} catch (Exception ex) {
				Log.Error(ex.Message, ex);
				Log.Error(ResourceKeys.aOp());
			}
			return config;
		}

		private static async Task<BoardConfig> DeserializeConfigAsync(StorageFile configFile) {
			var start = DateTime.Now;
			BoardConfig config = null;
			var serializer = new System.Xml.Serialization.XmlSerializer(typeof (BoardConfig));
			using (var stream = await configFile.OpenStreamForReadAsync()) {
				// Prohibiting DTDs and clearing the resolver stops the file from pulling in
				// external entities or documents.
				var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
				using (var reader = XmlReader.Create(stream, settings)) {
					config = serializer.Deserialize(reader) as BoardConfig;
				}
			}
			var elapsed = DateTime.Now - start;
			Log.Debug(ResourceKeys.aPk() + elapsed.ToString());
			return config;
		}

	}
}
