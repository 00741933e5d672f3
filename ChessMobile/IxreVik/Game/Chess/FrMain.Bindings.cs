namespace IxreVik.Game.Chess
{
	partial class FrMain
	{
		private sealed partial class ChessBoardBindings
		{
			/// <summary>
			/// Cached delegates passed to MenuControlExtensions.Apply. Each is created on the first
			/// call of its Create…Command method and reused on later calls. FirstCommandHandler
			/// wraps AttachSecondCommandHandlers. Third to Seventh each wrap the Attach method of
			/// the same ordinal.
			/// </summary>
			public global::Hashing.MenuControlExtensions.CommandCreatedHandler FirstCommandHandler;
			public global::Hashing.MenuControlExtensions.CommandCreatedHandler ThirdCommandHandler;
			public global::Hashing.MenuControlExtensions.CommandCreatedHandler FourthCommandHandler;
			public global::Hashing.MenuControlExtensions.CommandCreatedHandler FifthCommandHandler;
			public global::Hashing.MenuControlExtensions.CommandCreatedHandler SixthCommandHandler;
			public global::Hashing.MenuControlExtensions.CommandCreatedHandler SeventhCommandHandler;
			/// <summary>
			/// Cached delegates for the OneWay bindings in the toolbar setup. Each Bind…ImageSource
			/// or Init…Toggle method fills its field with ?? on first use, so a null field only
			/// means the delegate is rebuilt on the next call.
			/// </summary>
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageBindingHandlerOne;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageBindingHandlerTwo;
			/// <summary>
			/// ToggleBindingHandlerOne and Two feed the CommandParameter bindings of the second and
			/// third toggles, not an image source.
			/// </summary>
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ToggleBindingHandlerOne;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageBindingHandlerThree;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ToggleBindingHandlerTwo;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageBindingHandlerFour;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageBindingHandlerFive;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageBindingHandlerSix;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageBindingHandlerSeven;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageBindingHandlerEight;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ImageBindingHandlerNine;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler FirstImageBinding;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler SecondImageBinding;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ThirdImageBinding;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler FourthImageBinding;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler FifthImageBinding;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler SixthImageBinding;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler secondImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler thirdImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler commandParamHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler firstImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler fourthImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler fifthImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler sixthImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler seventhImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler eighthImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler ninthImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler tenthImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler eleventhImageHandler;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler imageSourceHandlerOne;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler imageSourceHandlerTwo;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler commandParameterHandlerOne;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler imageSourceHandlerThree;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler commandParameterHandlerTwo;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler imageSourceHandlerFour;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler imageSourceHandlerFive;
			public global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApplyHandler imageSourceHandlerSix;
		}
	}
}
