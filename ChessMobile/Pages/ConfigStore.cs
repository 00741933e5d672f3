/*
 * Loads and saves the chess configuration as XML in the app's local folder. A load runs on the
 * thread pool under a shared lock. It reads the local config file, or the packaged default when
 * that file is absent, and keeps a backup copy. If reading fails, it falls back to that backup.
 * Each loaded config gets SaveConfigAsync as its save action, and reading also fills in missing
 * book items and moves older delay and difficulty settings to their newer form.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using log4net;
using Windows.Storage;

namespace Pages
{
	class ConfigStore
	{
		private static log4net.ILog log = log4net.MyLogManager.GetLogger(BindingNames.ResourceKeys.Db());

		/// <summary>
		/// Both loading and saving take this lock, so a save never overlaps a load. The async work
		/// inside is waited on synchronously because a lock cannot span an await.
		/// </summary>
		private static readonly object configLock = new object();

		public static async Task<IxreVik.Game.Chess.Config> LoadConfigAsync()
		{
			IxreVik.Game.Chess.Config loadedConfig = null;
			await Task.Run(delegate
			{
				lock (configLock)
				{
					loadedConfig = ConfigStore.LoadOrCreateConfigAsync().Result;
				}
			});
			return loadedConfig;
		}

		public static bool FileExists(string fileName)
		{
			try
			{
				// Blocks on the async lookup; any failure, including a missing file, is reported
				// as false rather than thrown.
				StorageFile file = ApplicationData.Current.LocalFolder.GetFileAsync(fileName).AsTask().GetAwaiter().GetResult();
				return file != null;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static string GetConfigUri()
		{
			return global::App.Flyouts.AppPaths.AppRootUri + BindingNames.ResourceKeys.ou();
		}

		private static async Task<IxreVik.Game.Chess.Config> LoadOrCreateConfigAsync()
		{
			IxreVik.Game.Chess.Config result = null;
			try
			{
				StorageFile file;
				if (ConfigStore.FileExists(IxreVik.Game.Chess.Config.ConfigFilePath))
				{
					file = await ApplicationData.Current.LocalFolder.GetFileAsync(IxreVik.Game.Chess.Config.ConfigFilePath);
				}
				else
				{
					// With no local copy yet, the default shipped with the app is read through its
					// URI.
					file = await StorageFile.GetFileFromApplicationUriAsync(new Uri(GetConfigUri()));
				}
				result = await ConfigStore.ReadConfigFileAsync(file);
				// The file is read again as raw text, and the parsed config is written out as the
				// backup only when that text passes the XML check.
				try
				{
					using Stream s = await file.OpenStreamForReadAsync();
					using StreamReader streamReader = new StreamReader(s);
					string input = streamReader.ReadToEnd();
					if (IxreVik.Game.Chess.Config.IsValidXmlText(input))
					{
						await ConfigStore.WriteConfigFileAsync(result, IxreVik.Game.Chess.Config.ConfigFileBakPath);
					}
				}
				catch (Exception ex)
				{
					log.Error(ex.Message, ex);
				}
			}
			catch (Exception ex)
			{
				log.Error(ex.Message, ex);
				log.Error(BindingNames.ResourceKeys.aOp());
				// Reached when the primary read fails; if the backup read also fails, result stays
				// null and null is returned.
				try
				{
					StorageFile file2 = await ApplicationData.Current.LocalFolder.GetFileAsync(IxreVik.Game.Chess.Config.ConfigFileBakPath);
					result = await ConfigStore.ReadConfigFileAsync(file2);
				}
				catch (Exception backupError)
				{
					log.Error(backupError.Message, backupError);
					log.Error(BindingNames.ResourceKeys.aOQ());
				}
			}
			return result;
		}

		private static async Task WriteConfigFileAsync(IxreVik.Game.Chess.Config config, string path)
		{
			log.Debug(BindingNames.ResourceKeys.aOq());
			XmlSerializer xs = new XmlSerializer(typeof(IxreVik.Game.Chess.Config));
			// ReplaceExisting overwrites any earlier file at the path, so each write replaces the
			// whole document.
			StorageFile file = await ApplicationData.Current.LocalFolder.CreateFileAsync(path, CreationCollisionOption.ReplaceExisting);
			using (Stream writer = await file.OpenStreamForWriteAsync())
			{
				xs.Serialize(writer, config);
			}
			log.Debug(BindingNames.ResourceKeys.aOR());
		}

		private static Task SaveConfigAsync(IxreVik.Game.Chess.Config config)
		{
			return Task.Run(delegate
			{
				lock (configLock)
				{
					ConfigStore.WriteConfigFileAsync(config, IxreVik.Game.Chess.Config.ConfigFilePath).Wait();
				}
			});
		}

		private static async Task<IxreVik.Game.Chess.Config> ReadConfigFileAsync(StorageFile configFile)
		{
			log.Debug(BindingNames.ResourceKeys.aOO());
			IxreVik.Game.Chess.Config config = null;
			DateTime now = DateTime.Now;
			XmlSerializer xs = new XmlSerializer(typeof(IxreVik.Game.Chess.Config));
			using (Stream s = await configFile.OpenStreamForReadAsync())
			{
				config = (xs.Deserialize(s) as IxreVik.Game.Chess.Config);
			}
			TimeSpan timeSpan = DateTime.Now - now;
			log.Debug(BindingNames.ResourceKeys.aOo() + timeSpan);
			// Every config read here saves back to the main local file under the same lock.
			config.SaveToFileAction = SaveConfigAsync;
			if (config.BookInsertItem == null)
			{
				config.BookInsertItem = new IxreVik.Game.Chess.BookInsertItem();
				config.BookInsertItem.ForceReplace = false;
				config.BookInsertItem.ForceValid = false;
				config.BookInsertItem.vwin = 100L;
				config.BookInsertItem.vdraw = 0L;
				config.BookInsertItem.vlost = 0L;
				config.BookInsertItem.vscore = 300L;
			}
			if (config.BookSingleInsertItem == null)
			{
				config.BookSingleInsertItem = new IxreVik.Game.Chess.BookItem();
				config.BookSingleInsertItem.vwin = 100L;
				config.BookSingleInsertItem.vdraw = 0L;
				config.BookSingleInsertItem.vlost = 0L;
				config.BookSingleInsertItem.vscore = 300L;
			}
			// An older single delay becomes a range: a delay of 1.5 gives min 1.5 and max 3.0. The
			// single value is then cleared, so this conversion runs only once.
			if (config.EngineDelaySeconds > 0.0 && config.MinEngineDelaySeconds == 0.0 && config.MaxEngineDelaySeconds == 0.0)
			{
				config.MinEngineDelaySeconds = config.EngineDelaySeconds;
				config.MaxEngineDelaySeconds = config.EngineDelaySeconds * 2.0;
				config.EngineDelaySeconds = 0.0;
			}
			// Both older difficulty types become the combined type. UnDefined turns on depth only,
			// while ExactStepTime turns on time only and carries StepTime over.
			if (config.DifficultyType == IxreVik.Game.Chess.DifficultyType.UnDefined)
			{
				config.DifficultyType = IxreVik.Game.Chess.DifficultyType.ExactStepTimeAndDepth;
				config.Depth_Enabled = true;
				config.ExactStepTime_Enabled = false;
			}
			else if (config.DifficultyType == IxreVik.Game.Chess.DifficultyType.ExactStepTime)
			{
				config.DifficultyType = IxreVik.Game.Chess.DifficultyType.ExactStepTimeAndDepth;
				config.Depth_Enabled = false;
				config.ExactStepTime_Enabled = true;
				config.ExactStepTime = config.StepTime;
			}
			// An empty list gets one default name; otherwise duplicate names are dropped.
			if (config.NoRestartEngineNames.Count == 0)
			{
				config.NoRestartEngineNames.Add(BindingNames.ResourceKeys.aOP());
			}
			else
			{
				config.NoRestartEngineNames = ( config.NoRestartEngineNames).Distinct().ToList();
			}
			return config;
		}
	}
}
