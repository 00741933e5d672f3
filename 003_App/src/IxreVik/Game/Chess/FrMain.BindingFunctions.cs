using System;
using Windows.UI.Xaml.Controls;

namespace IxreVik.Game.Chess
{
	partial class FrMain
	{
		/// <summary>The x:Bind getters and the shared layout completers of the page, cached as delegates.</summary>
		private static class BindingFunctions
		{
			public static Func<object, object> gaa;
			public static Hashing.MenuControlExtensions.ToolTipFactory gab;
			public static Func<object, object> gac;
			public static Hashing.MenuControlExtensions.ToolTipFactory gae;
			public static Func<object, object> gad;
			public static Func<object, object> gaf;
			public static Hashing.MenuControlExtensions.ToolTipFactory gah;
			public static Func<object, object> gag;
			public static Func<object, object> gai;
			public static Hashing.MenuControlExtensions.ToolTipFactory gaj;
			public static Func<object, object> gak;
			public static Hashing.MenuControlExtensions.ToolTipFactory gal;
			public static Func<object, object> gam;
			public static Hashing.MenuControlExtensions.ToolTipFactory gan;
			public static Func<object, object> gao;
			public static Hashing.MenuControlExtensions.ToolTipFactory gap;
			public static Func<object, object> gas;
			public static Func<object, object> gat;
			public static Func<object, object> ToggleImageGetter;
			public static Func<object, object> SubMenuImageGetter;
			public static Func<object, object> CommandImageGetter;
			public static Func<object, object> ToggleParameterGetter;
			public static Func<object, object> ToggleCommandImageGetter;
			public static Func<object, object> ToggleBoundParameterGetter;
			public static Func<object, object> CheckImageGetter;
			public static Func<object, object> CheckToggleImageGetter;
			public static Func<object, object> ToggleClickImageGetter;
			public static Func<object, object> ClickImageGetter;
			public static Func<object, object> DelegateImageGetter;
			public static Func<object, object> ResourceImageGetter;
			public static Func<object, object> CommandResourceImageGetter;
			public static Hashing.MenuControlExtensions.ToolTipFactory NewGameToolTipFactory;
			public static Func<object, object> NewGameImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory ResumeToolTipFactory;
			public static Func<object, object> ResumeImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory UndoToolTipFactory;
			public static Func<object, object> UndoImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory RedoToolTipFactory;
			public static Func<object, object> RedoImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory SoundToolTipFactory;
			public static Func<object, object> SoundImageSelector;
			public static Hashing.MenuControlExtensions.ToolTipFactory MusicToolTipFactory;
			public static Func<object, object> MusicParameterSelector;
			public static Func<object, object> CommandParameterGetter;
			public static Func<object, object> FirstImageSourceGetter;
			public static Func<object, object> SecondImageSourceGetter;
			public static Func<object, object> ThirdImageSourceGetter;
			public static Func<object, object> FourthImageSourceGetter;
			public static Func<object, object> FifthImageSourceGetter;
			public static Func<object, object> SixthImageSourceGetter;
			public static Func<object, object> SeventhImageSourceGetter;
			public static Func<object, object> EighthImageSourceGetter;
			public static Func<object, object> NinthImageSourceGetter;
			public static Func<object, object> TenthImageSourceGetter;
			public static Func<object, object> EleventhImageSourceGetter;

			public static readonly ViewModelBindings ChessViewModelBindings = new ViewModelBindings();

			internal sealed class ViewModelBindings
			{
				// A command's parameter is the toggle that the command sits on; the other getters give
				// no value: nothing in the app provides the page's icons.
				internal object A(object page) => null;
				internal void A(ToolTip tip) => tip.CreationComplete();
				internal object a(object page) => null;
				internal void a(ToolTip tip) => tip.CreationComplete();
				internal object B(object page) => (page as FrMain)?.FindName(BindingNames.ResourceKeys.Ja());
				internal object b(object page) => null;
				internal void B(ToolTip tip) => tip.CreationComplete();
				internal object C(object page) => (page as FrMain)?.FindName(BindingNames.ResourceKeys.JB());
				internal object c(object page) => null;
				internal void b(ToolTip tip) => tip.CreationComplete();
				internal object D(object page) => null;
				internal void C(ToolTip tip) => tip.CreationComplete();
				internal object d(object page) => null;
				internal void c(ToolTip tip) => tip.CreationComplete();
				internal object E(object page) => null;
				internal void D(ToolTip tip) => tip.CreationComplete();
				internal object e(object page) => null;
				internal object F(object page) => null;
				internal object GetToggleImage(object page) => null;
				internal object GetSubMenuImage(object page) => null;
				internal object GetCommandImage(object page) => null;
				internal object GetToggleParameter(object page) => (page as FrMain)?._mtmiShowTime;
				internal object GetToggleCommandImage(object page) => null;
				internal object GetToggleBoundParameter(object page) => (page as FrMain)?._mtmiShowSquares;
				internal object GetCheckImage(object page) => null;
				internal object GetCheckToggleImage(object page) => null;
				internal object GetToggleClickImage(object page) => null;
				internal object GetClickImage(object page) => null;
				internal object GetDelegateImage(object page) => null;
				internal object GetResourceImage(object page) => null;
				internal object GetCommandResourceImage(object page) => null;
				internal void NewGameToolTip(ToolTip tip) => tip.CreationComplete();
				internal object NewGameImageSource(object page) => null;
				internal void ResumeToolTip(ToolTip tip) => tip.CreationComplete();
				internal object ResumeImageSource(object page) => null;
				internal void UndoToolTip(ToolTip tip) => tip.CreationComplete();
				internal object UndoImageSource(object page) => null;
				internal void RedoToolTip(ToolTip tip) => tip.CreationComplete();
				internal object RedoImageSource(object page) => null;
				internal void SoundToolTip(ToolTip tip) => tip.CreationComplete();
				internal object SoundImageSource(object page) => null;
				internal void MusicToolTip(ToolTip tip) => tip.CreationComplete();
				internal object MusicCommandParameter(object page) => (page as FrMain)?._musicToggle;
				internal object GetCommandParameter(object page) => (page as FrMain)?.FindName(BindingNames.ResourceKeys.ToggleMenuItemName());
				internal object GetFirstImageSource(object page) => null;
				internal object GetSecondImageSource(object page) => null;
				internal object GetThirdImageSource(object page) => null;
				internal object GetFourthImageSource(object page) => null;
				internal object GetFifthImageSource(object page) => null;
				internal object GetSixthImageSource(object page) => null;
				internal object GetSeventhImageSource(object page) => null;
				internal object GetEighthImageSource(object page) => null;
				internal object GetNinthImageSource(object page) => null;
				internal object GetTenthImageSource(object page) => null;
				internal object GetEleventhImageSource(object page) => null;
				internal object GetToolbarImage1Source(object page) => null;
				internal void ApplyUndoToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetToolbarImage2Source(object page) => null;
				internal void ApplyRegretMoveToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetRegretMoveParameter(object page) => (page as FrMain)?._btnRegretMove;
				internal object GetToolbarImage3Source(object page) => null;
				internal void ApplyComputerGoToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetComputerGoParameter(object page) => (page as FrMain)?._blComputerGo;
				internal object GetToolbarImage4Source(object page) => null;
				internal void ApplyEditBoardToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetToolbarImage5Source(object page) => null;
				internal void ApplyFindMateMoveToolTip(ToolTip tip) => tip.CreationComplete();
				internal object GetToolbarImage6Source(object page) => null;
				internal void ApplyLeadingSpacer(global::Windows.UI.Xaml.Controls.Control element) => element.CreationComplete();
				internal void ApplyTrailingSpacer(global::Windows.UI.Xaml.Controls.Control element) => element.CreationComplete();
				internal void ApplyToolbarRow(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyMenuRow(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplySeparator(global::Windows.UI.Xaml.Controls.MenuFlyoutSeparator element) => element.CreationComplete();
				internal void ApplyMenuBar(global::Windows.UI.Xaml.Controls.MenuBar element) => element.CreationComplete();
				internal void ApplyDivider1(global::Windows.UI.Xaml.Controls.UserControl element) => element.CreationComplete();
				internal void ApplyDivider2(global::Windows.UI.Xaml.Controls.UserControl element) => element.CreationComplete();
				internal void ApplyDivider3(global::Windows.UI.Xaml.Controls.UserControl element) => element.CreationComplete();
				internal void ApplyDivider4(global::Windows.UI.Xaml.Controls.UserControl element) => element.CreationComplete();
				internal void ApplyLinkText(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyButtonStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal global::Android.Views.View BuildSizeAwareTemplate(object owner) => new StackPanel();
				internal void ApplyFirstScroll(global::Windows.UI.Xaml.Controls.ScrollViewer element) => element.CreationComplete();
				internal void ApplyFirstTab(global::Microsoft.UI.Xaml.Controls.TabViewItem element) => element.CreationComplete();
				internal void ApplyDifficultyCaption(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyColorCaption(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplySelectorStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyMoveHeaderRow(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyMoveHeaderStart(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeader1(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeader2(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeader3(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeader4(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeader5(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyMoveHeaderEnd(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal global::Android.Views.View BuildMoveTemplate(object owner)
				{
					var text = new TextBlock();
					text.SetBinding(TextBlock.TextProperty, new Windows.UI.Xaml.Data.Binding());
					return text;
				}
				internal void ApplyHistoryHeaderRow(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyHistoryHeaderStart(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader1(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader2(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader3(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader4(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeader5(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyHistoryHeaderEnd(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal global::Android.Views.View BuildHistoryTemplate(object owner) => new StackPanel();
				internal void ApplyHistoryStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyAnalysisView(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplySecondScroll(global::Windows.UI.Xaml.Controls.ScrollViewer element) => element.CreationComplete();
				internal void ApplySecondTab(global::Microsoft.UI.Xaml.Controls.TabViewItem element) => element.CreationComplete();
				internal void ApplyTabSpacerStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyBoardTitleStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyInfoRow1(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyInfoRow2(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyInfoRow3(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyDetailTitleStack(global::Windows.UI.Xaml.Controls.StackPanel element) => element.CreationComplete();
				internal void ApplyDetailRow1(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyDetailRow2(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyDetailRow3(global::App.Flyouts.AttachedProperties element) => element.CreationComplete();
				internal void ApplyThirdTab(global::Microsoft.UI.Xaml.Controls.TabViewItem element) => element.CreationComplete();
				internal global::Android.Views.View BuildRecordTemplate(object owner) => new StackPanel();
				internal global::Android.Views.View BuildBranchTemplate(object owner) => new StackPanel();
				internal void ApplyRecordCaption(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyEditorCaption(global::Windows.UI.Xaml.Controls.TextBlock element) => element.CreationComplete();
				internal void ApplyListDock(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel element) => element.CreationComplete();
				internal void ApplyRecordDock(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel element) => element.CreationComplete();
				internal void ApplyEditorRootDock(global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel element) => element.CreationComplete();
				internal void ApplyPageDefaults(FrMain page) => page.Name = BindingNames.ResourceKeys.aLw();
			}
		}
	}
}
