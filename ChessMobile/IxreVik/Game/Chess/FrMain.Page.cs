using Windows.UI.Xaml;

namespace IxreVik.Game.Chess
{
    partial class FrMain
    {
        public FrMain()
        {
            Instance = this;
            BuildLayout();
            StartSession();
        }

        /// <summary>
        /// Every element that BuildLayout makes through Create is flagged as parsing until its
        /// CreationComplete.
        /// </summary>
        private static T Create<T>() where T : FrameworkElement, new()
        {
            return new T { IsParsing = true };
        }
    }
}
