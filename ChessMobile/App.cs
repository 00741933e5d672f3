using System;
using System.Threading.Tasks;
using App.BoardThemes;
using log4net;
using log4net.Config;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace ChessMobile
{
    /// <summary>
    /// The application: its launch puts a frame in the window and shows the main page.
    /// </summary>
    public sealed class App : Application
    {
        internal static DateTime _startTime;

        public App()
        {
            _startTime = DateTime.Now;
            BasicConfigurator.Configure(MyLogManager.GetMyRepository());
        }

        protected override void OnLaunched(LaunchActivatedEventArgs e)
        {
            // The settings and the board's theme are read before the page is made.
            global::App.Flyouts.AppRuntime.Config2 = Task.Run(() => Pages.ConfigStore.LoadConfigAsync()).Result;
            var theme = Task.Run(() => ThemedBoardConfig.LoadConfigAsync(null)).Result;
            ThemedBoardConfig.Instance = new ThemedBoardConfig(theme);
            Task.Run(() => ThemedBoardConfig.Instance.ApplyBrushesAsync(theme)).Wait();
            ThemedBoardConfig.Instance.BoardBackgroundBrush = ThemedBoardConfig.Instance.CreateBoardBackgroundBrush();
            var frame = Window.Current.Content as Frame;
            if (frame == null)
            {
                frame = new Frame();
                Window.Current.Content = frame;
            }
            if (frame.Content == null)
            {
                frame.Navigate(typeof(IxreVik.Game.Chess.FrMain));
            }
            Window.Current.Activate();
        }
    }
}
