/*
 * Wires up each named element of the chess page as it is built. Every Setup or Bind method
 * registers the element in nameScope and passes it to OwnerPage through a matching setter. It then
 * applies styles, commands, tooltips, bindings or fixed text, and for most elements calls
 * CreationComplete last. Event handlers run through small context objects that hold only
 * OwnerPage's weak reference, so this wiring alone does not keep the page alive. Image sources,
 * the music command parameter and tooltip factories come from delegates built on first use, cached
 * in fields and reused. Each Bind method hands its paired Provide method to BindingApply, which
 * finishes a OneWay binding against OwnerPage.
 */
using System;
using System.Runtime;
using System.Numerics;
using Uno;
using Uno.UI;
using Uno.UI.Xaml;
using Windows.Storage;
using Windows.Foundation;
using log4net;
using Windows.UI.Xaml;
using App.Flyouts;
using App.Controls;
using Hashing;
using Windows.Graphics;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml.Data;
using Uno.UI.DataBinding;
using Uno.UI.Helpers.Xaml;
using Windows.UI.Xaml.Markup;
using Uno.UI.Xaml.Controls;
using View = Android.Views.View;
using Color = Windows.UI.Color;
using ViewGroup = Android.Views.ViewGroup;
using IxreVik.Game.Chess.Entity;
using Android.Views;
using Microsoft.Toolkit.Uwp.UI.Controls;

namespace IxreVik.Game.Chess
{
    internal partial class FrMain : Page
    {
        private sealed partial class ChessBoardBindings
        {
            /// <summary>
            /// Registers the button's name before passing it to OwnerPage, so a lookup by name and
            /// the page's own reference reach the same Button. Clicks go to NewGameClickContext,
            /// which is given OwnerPage's weak reference before Click is subscribed. The handler
            /// therefore finds its page reference already set and does not hold the page strongly.
            /// </summary>
            internal void SetupNewGameButton(Button element)
            {
                var context = new NewGameClickContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.NewGameButtonName(), element);
                OwnerPage.SetNewGameButton(element);
                // Style comes from ToolButtonStyleKey, the same key used by the resume, undo and
                // redo buttons, so these four share one look.
                ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.ToolButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.Click += new RoutedEventHandler(context.Invoke);
                AttachedProperties.SetWeight(element, 1d);
                // Unlike the undo, redo, sound and music tooltips, this one also gets fixed
                // Content from a resource key. The factory delegate is built on the first call,
                // stored in BindingFunctions.NewGameToolTipFactory, and reused by later setups
                // instead of being allocated again.
                ToolTipService.SetToolTip(element, MenuControlExtensions.Apply(new ToolTip { IsParsing = true, Content = BindingNames.ResourceKeys.NewGameToolTip() }, BindingFunctions.NewGameToolTipFactory ?? (BindingFunctions.NewGameToolTipFactory = new MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.NewGameToolTip))));
                OwnerPage.SetNewGameButtonComponent(element);
                // CreationComplete runs only after the name, style, click handler, weight and
                // tooltip are all in place.
                element.CreationComplete();
            }

            /// <summary>
            /// Binds Image.Source one way. BindingApply passes the new Binding to
            /// ProvideNewGameImageSource to finish it. That handler is cached in FirstImageBinding,
            /// so repeated calls reuse one delegate.
            /// </summary>
            internal void BindNewGameImage(Image element)
            {
                element.SetBinding(Image.SourceProperty, ApplyExtensions.BindingApply(new Binding { Mode = BindingMode.OneWay }, FirstImageBinding ?? (FirstImageBinding = new ApplyExtensions.BindingApplyHandler(ProvideNewGameImageSource))));
                OwnerPage.SetNewGameImage(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Links the binding to OwnerPage and to the NewGameImageSource selector through
            /// SetBindingXBindProvider, with no property path array. The selector delegate is built
            /// once and kept in BindingFunctions.NewGameImageSelector, and the same Binding object
            /// is returned for BindingApply to use.
            /// </summary>
            internal Binding ProvideNewGameImageSource(Binding binding)
            {
                return Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(binding, OwnerPage, BindingFunctions.NewGameImageSelector ?? (BindingFunctions.NewGameImageSelector = new Func<object, object>(BindingFunctions.ChessViewModelBindings.NewGameImageSource)), (string[])null);
            }

            /// <summary>
            /// Follows the same steps as SetupNewGameButton, in the same order, with
            /// ResumeClickContext, the resume name and tooltip text, and the shared tool button
            /// style and weight.
            /// </summary>
            internal void SetupResumeButton(Button element)
            {
                var context = new ResumeClickContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.ResumeButtonName(), element);
                OwnerPage.SetResumeButton(element);
                ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.ToolButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.Click += new RoutedEventHandler(context.Invoke);
                AttachedProperties.SetWeight(element, 1d);
                ToolTipService.SetToolTip(element, MenuControlExtensions.Apply(new ToolTip { IsParsing = true, Content = BindingNames.ResourceKeys.ResumeToolTip() }, BindingFunctions.ResumeToolTipFactory ?? (BindingFunctions.ResumeToolTipFactory = new MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.ResumeToolTip))));
                OwnerPage.SetResumeButtonComponent(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Same one-way Image.Source binding as the new game image, with its handler cached in
            /// SecondImageBinding and finished by ProvideResumeImageSource.
            /// </summary>
            internal void BindResumeImage(Image element)
            {
                element.SetBinding(Image.SourceProperty, ApplyExtensions.BindingApply(new Binding { Mode = BindingMode.OneWay }, SecondImageBinding ?? (SecondImageBinding = new ApplyExtensions.BindingApplyHandler(ProvideResumeImageSource))));
                OwnerPage.SetResumeImage(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Links the binding to OwnerPage through the ResumeImageSource selector, cached in
            /// BindingFunctions.ResumeImageSelector after its first use.
            /// </summary>
            internal Binding ProvideResumeImageSource(Binding binding)
            {
                return Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(binding, OwnerPage, BindingFunctions.ResumeImageSelector ?? (BindingFunctions.ResumeImageSelector = new Func<object, object>(BindingFunctions.ChessViewModelBindings.ResumeImageSource)), (string[])null);
            }

            /// <summary>
            /// Has no click context: the button's action is a Command resolved from UndoCommandKey
            /// and applied before the style. Its tooltip gets no fixed Content; only the
            /// UndoToolTip factory is supplied.
            /// </summary>
            internal void SetupUndoButton(Button element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.UndoButtonName(), element);
                OwnerPage.SetUndoButton(element);
                // Command and Style are both set through ResourceResolverSingleton with the same
                // false, false arguments and parse context as the other resource lookups.
                ResourceResolverSingleton.Instance.ApplyResource(element, ButtonBase.CommandProperty, BindingNames.ResourceKeys.UndoCommandKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.ToolButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                AttachedProperties.SetWeight(element, 1d);
                ToolTipService.SetToolTip(element, MenuControlExtensions.Apply(new ToolTip { IsParsing = true }, BindingFunctions.UndoToolTipFactory ?? (BindingFunctions.UndoToolTipFactory = new MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.UndoToolTip))));
                OwnerPage.SetUndoButtonComponent(element);
                element.CreationComplete();
            }

            /// <summary>
            /// One-way Image.Source binding whose handler is cached in ThirdImageBinding and
            /// finished by ProvideUndoImageSource.
            /// </summary>
            internal void BindUndoImage(Image element)
            {
                element.SetBinding(Image.SourceProperty, ApplyExtensions.BindingApply(new Binding { Mode = BindingMode.OneWay }, ThirdImageBinding ?? (ThirdImageBinding = new ApplyExtensions.BindingApplyHandler(ProvideUndoImageSource))));
                OwnerPage.SetUndoImage(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Links the binding to OwnerPage through the UndoImageSource selector, cached in
            /// BindingFunctions.UndoImageSelector.
            /// </summary>
            internal Binding ProvideUndoImageSource(Binding binding)
            {
                return Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(binding, OwnerPage, BindingFunctions.UndoImageSelector ?? (BindingFunctions.UndoImageSelector = new Func<object, object>(BindingFunctions.ChessViewModelBindings.UndoImageSource)), (string[])null);
            }

            /// <summary>
            /// Mirrors SetupUndoButton step for step. The command comes from RedoCommandKey, the
            /// style is the shared tool style, and the tooltip is built only by the RedoToolTip
            /// factory.
            /// </summary>
            internal void SetupRedoButton(Button element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.RedoButtonName(), element);
                OwnerPage.SetRedoButton(element);
                ResourceResolverSingleton.Instance.ApplyResource(element, ButtonBase.CommandProperty, BindingNames.ResourceKeys.RedoCommandKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.ToolButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                AttachedProperties.SetWeight(element, 1d);
                ToolTipService.SetToolTip(element, MenuControlExtensions.Apply(new ToolTip { IsParsing = true }, BindingFunctions.RedoToolTipFactory ?? (BindingFunctions.RedoToolTipFactory = new MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.RedoToolTip))));
                OwnerPage.SetRedoButtonComponent(element);
                element.CreationComplete();
            }

            /// <summary>
            /// One-way Image.Source binding whose handler is cached in FourthImageBinding and
            /// finished by ProvideRedoImageSource.
            /// </summary>
            internal void BindRedoImage(Image element)
            {
                element.SetBinding(Image.SourceProperty, ApplyExtensions.BindingApply(new Binding { Mode = BindingMode.OneWay }, FourthImageBinding ?? (FourthImageBinding = new ApplyExtensions.BindingApplyHandler(ProvideRedoImageSource))));
                OwnerPage.SetRedoImage(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Links the binding to OwnerPage through the RedoImageSource selector, cached in
            /// BindingFunctions.RedoImageSelector.
            /// </summary>
            internal Binding ProvideRedoImageSource(Binding binding)
            {
                return Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(binding, OwnerPage, BindingFunctions.RedoImageSelector ?? (BindingFunctions.RedoImageSelector = new Func<object, object>(BindingFunctions.ChessViewModelBindings.RedoImageSource)), (string[])null);
            }

            /// <summary>
            /// A ToggleButton styled from ToggleButtonStyleKey rather than the tool button key. Its
            /// action is a Click handler in SoundToggleContext, not a Command, and that context
            /// holds OwnerPage only weakly.
            /// </summary>
            internal void SetupSoundToggle(ToggleButton element)
            {
                var context = new SoundToggleContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.SoundToggleName(), element);
                OwnerPage.SetSoundToggle(element);
                ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.ToggleButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.Click += new RoutedEventHandler(context.Invoke);
                // Weight is 0 here, while the new game, resume, undo, redo and music controls are
                // given 1.
                AttachedProperties.SetWeight(element, 0d);
                ToolTipService.SetToolTip(element, MenuControlExtensions.Apply(new ToolTip { IsParsing = true }, BindingFunctions.SoundToolTipFactory ?? (BindingFunctions.SoundToolTipFactory = new MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.SoundToolTip))));
                OwnerPage.SetSoundToggleComponent(element);
                element.CreationComplete();
            }

            /// <summary>
            /// One-way Image.Source binding whose handler is cached in FifthImageBinding and
            /// finished by ProvideSoundImageSource.
            /// </summary>
            internal void BindSoundImage(Image element)
            {
                element.SetBinding(Image.SourceProperty, ApplyExtensions.BindingApply(new Binding { Mode = BindingMode.OneWay }, FifthImageBinding ?? (FifthImageBinding = new ApplyExtensions.BindingApplyHandler(ProvideSoundImageSource))));
                OwnerPage.SetSoundImage(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Links the binding to OwnerPage through the SoundImageSource selector, cached in
            /// BindingFunctions.SoundImageSelector.
            /// </summary>
            internal Binding ProvideSoundImageSource(Binding binding)
            {
                return Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(binding, OwnerPage, BindingFunctions.SoundImageSelector ?? (BindingFunctions.SoundImageSelector = new Func<object, object>(BindingFunctions.ChessViewModelBindings.SoundImageSource)), (string[])null);
            }

            /// <summary>
            /// Uses a Command from MusicCommandKey instead of a click context. It is the only
            /// control here whose CommandParameter is also bound. The parameter binding is one way
            /// and finished by ProvideMusicCommandParameter.
            /// </summary>
            internal void SetupMusicToggle(ToggleButton element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.MusicToggleName(), element);
                OwnerPage.SetMusicToggle(element);
                ResourceResolverSingleton.Instance.ApplyResource(element, ButtonBase.CommandProperty, BindingNames.ResourceKeys.MusicCommandKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                // The handler delegate for the parameter binding is cached in SixthImageBinding
                // and reused on later calls.
                element.SetBinding(ButtonBase.CommandParameterProperty, ApplyExtensions.BindingApply(new Binding { Mode = BindingMode.OneWay }, SixthImageBinding ?? (SixthImageBinding = new ApplyExtensions.BindingApplyHandler(ProvideMusicCommandParameter))));
                ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.ToggleButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                AttachedProperties.SetWeight(element, 1d);
                ToolTipService.SetToolTip(element, MenuControlExtensions.Apply(new ToolTip { IsParsing = true }, BindingFunctions.MusicToolTipFactory ?? (BindingFunctions.MusicToolTipFactory = new MenuControlExtensions.ToolTipFactory(BindingFunctions.ChessViewModelBindings.MusicToolTip))));
                OwnerPage.SetMusicToggleComponent(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Links the CommandParameter binding to OwnerPage through the MusicCommandParameter
            /// selector, cached in BindingFunctions.MusicParameterSelector.
            /// </summary>
            internal Binding ProvideMusicCommandParameter(Binding binding)
            {
                return Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(binding, OwnerPage, BindingFunctions.MusicParameterSelector ?? (BindingFunctions.MusicParameterSelector = new Func<object, object>(BindingFunctions.ChessViewModelBindings.MusicCommandParameter)), (string[])null);
            }

            /// <summary>
            /// Only registers the panel, hands it to OwnerPage and completes it. No style, handler
            /// or content is set here.
            /// </summary>
            internal void SetupMoveStack(StackPanel element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.MoveStackName(), element);
                OwnerPage.SetMoveStack(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Like the other plain TextBlock setups, this sets no Text and no style. It only
            /// registers the element, stores it on the page and completes it.
            /// </summary>
            internal void SetupTitleText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.TitleTextName(), element);
                OwnerPage.SetTitleText(element);
                element.CreationComplete();
            }

            /// <summary>
            /// The MainBoard gets no handlers or properties here, only its name, the page setter
            /// and CreationComplete.
            /// </summary>
            internal void SetupBoard(MainBoard element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.BoardName(), element);
                OwnerPage.SetBoard(element);
                element.CreationComplete();
            }

            internal void SetupStatusText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.StatusTextName(), element);
                OwnerPage.SetStatusText(element);
                element.CreationComplete();
            }

            internal void SetupTurnText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.TurnTextName(), element);
                OwnerPage.SetTurnText(element);
                element.CreationComplete();
            }

            internal void SetupScoreText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.ScoreTextName(), element);
                OwnerPage.SetScoreText(element);
                element.CreationComplete();
            }

            internal void SetupHintText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.HintTextName(), element);
                OwnerPage.SetHintText(element);
                element.CreationComplete();
            }

            internal void SetupLabelText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.LabelTextName(), element);
                OwnerPage.SetLabelText(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Hyperlink clicks use a TypedEventHandler with HyperlinkClickEventArgs rather than a
            /// RoutedEventHandler. The HelpLinkContext holds only the page's weak reference.
            /// Neither hyperlink nor the Run calls CreationComplete, unlike the elements set up
            /// elsewhere in this class.
            /// </summary>
            internal void SetupHelpLink(Hyperlink element)
            {
                var context = new HelpLinkContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.HelpLinkName(), element);
                OwnerPage.SetHelpLink(element);
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.Click += new TypedEventHandler<Hyperlink, HyperlinkClickEventArgs>(context.Invoke);
            }

            /// <summary>
            /// Text is read once from RunTextKey through RetrieveCustomResource with null for the
            /// remaining arguments. It is a plain assignment, not a binding, so later changes to
            /// the resource are not picked up.
            /// </summary>
            internal void SetupRunText(Run element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.RunTextName(), element);
                OwnerPage.SetRunText(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.RunTextKey(), null, null, null);
            }

            /// <summary>
            /// Same wiring as SetupHelpLink, with AboutLinkContext handling the click.
            /// </summary>
            internal void SetupAboutLink(Hyperlink element)
            {
                var context = new AboutLinkContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.AboutLinkName(), element);
                OwnerPage.SetAboutLink(element);
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.Click += new TypedEventHandler<Hyperlink, HyperlinkClickEventArgs>(context.Invoke);
            }

            /// <summary>
            /// Registration, page setter and completion only; no content is assigned here.
            /// </summary>
            internal void SetupTimerText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.TimerTextName(), element);
                OwnerPage.SetTimerText(element);
                element.CreationComplete();
            }

            internal void SetupCounterText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.CounterTextName(), element);
                OwnerPage.SetCounterText(element);
                element.CreationComplete();
            }

            internal void SetupMoveText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.MoveTextName(), element);
                OwnerPage.SetMoveText(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Registration, page setter and completion only, like the move stack.
            /// </summary>
            internal void SetupInfoStack(StackPanel element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.InfoStackName(), element);
                OwnerPage.SetInfoStack(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Here the Click handler is attached before the style is applied, the reverse of the
            /// tool buttons. DialogButtonStyleKey is shared with the exit and help buttons, and
            /// none of the three gets a weight or tooltip.
            /// </summary>
            internal void SetupOptionsButton(Button element)
            {
                var context = new OptionsClickContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.OptionsButtonName(), element);
                OwnerPage.SetOptionsButton(element);
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.Click += new RoutedEventHandler(context.Invoke);
                ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.DialogButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                OwnerPage.SetOptionsButtonComponent(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Same sequence as SetupOptionsButton: name, page setter, weak page reference, Click
            /// handler, dialog style, component setter, then CreationComplete.
            /// </summary>
            internal void SetupExitButton(Button element)
            {
                var context = new ExitClickContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.ExitButtonName(), element);
                OwnerPage.SetExitButton(element);
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.Click += new RoutedEventHandler(context.Invoke);
                ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.DialogButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                OwnerPage.SetExitButtonComponent(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Same sequence as SetupOptionsButton, with HelpClickContext handling the click.
            /// </summary>
            internal void SetupHelpButton(Button element)
            {
                var context = new HelpClickContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.HelpButtonName(), element);
                OwnerPage.SetHelpButton(element);
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.Click += new RoutedEventHandler(context.Invoke);
                ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, BindingNames.ResourceKeys.DialogButtonStyleKey(), false, false, global::ChessMobile.Droid.GlobalStaticResources.GetParseContext());
                OwnerPage.SetHelpButtonComponent(element);
                element.CreationComplete();
            }

            /// <summary>
            /// The panel's SizeChanged events go to SizeChangedContext, which holds only
            /// OwnerPage's weak reference. It is given weight 1 before the handler is attached.
            /// </summary>
            internal void SetupSizeAwareView(TemplatedItemsPanel element)
            {
                var context = new SizeChangedContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.SizeAwareViewName(), element);
                OwnerPage.SetSizeAwareView(element);
                AttachedProperties.SetWeight(element, 1d);
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.SizeChanged += new SizeChangedEventHandler(context.Invoke);
                element.CreationComplete();
            }

            /// <summary>
            /// Gives the AttachedProperties element weight 1 and otherwise only registers, stores
            /// and completes it.
            /// </summary>
            internal void SetupViewExtension(AttachedProperties element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.ViewExtensionName(), element);
                OwnerPage.SetViewExtension(element);
                AttachedProperties.SetWeight(element, 1d);
                element.CreationComplete();
            }

            /// <summary>
            /// SelectionChanged on the difficulty box goes to DifficultySelectionContext, which
            /// holds OwnerPage weakly. No items or selection are set here.
            /// </summary>
            internal void SetupDifficultyBox(ComboBox element)
            {
                var context = new DifficultySelectionContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.DifficultyBoxName(), element);
                OwnerPage.SetDifficultyBox(element);
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.SelectionChanged += new SelectionChangedEventHandler(context.Invoke);
                element.CreationComplete();
            }

            /// <summary>
            /// Same wiring as the difficulty box, with ColorSelectionContext handling
            /// SelectionChanged.
            /// </summary>
            internal void SetupColorBox(ComboBox element)
            {
                var context = new ColorSelectionContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.ColorBoxName(), element);
                OwnerPage.SetColorBox(element);
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.SelectionChanged += new SelectionChangedEventHandler(context.Invoke);
                element.CreationComplete();
            }

            /// <summary>
            /// One MoveListSelectionContext serves two events. PageReference is filled for
            /// SelectionChanged and TapPageReference for Tapped, and both get the same page's weak
            /// reference. The Invoke overload used for each event is picked by the delegate type it
            /// is wrapped in.
            /// </summary>
            internal void SetupMoveList(ListView element)
            {
                var context = new MoveListSelectionContext();
                nameScope.RegisterName(BindingNames.ResourceKeys.MoveListName(), element);
                OwnerPage.SetMoveList(element);
                context.PageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.SelectionChanged += new SelectionChangedEventHandler(context.Invoke);
                context.TapPageReference = ((IWeakReferenceProvider)OwnerPage).WeakReference;
                element.Tapped += new TappedEventHandler(context.Invoke);
                // Vertical scrolling is switched off on the list itself, as it is for the history
                // list.
                ScrollViewer.SetVerticalScrollMode(element, ScrollMode.Disabled);
                element.CreationComplete();
            }

            /// <summary>
            /// Registered and stored like the move list, but with no selection or tap handlers;
            /// only vertical scrolling is disabled.
            /// </summary>
            internal void SetupHistoryList(ListView element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.HistoryListName(), element);
                OwnerPage.SetHistoryList(element);
                ScrollViewer.SetVerticalScrollMode(element, ScrollMode.Disabled);
                element.CreationComplete();
            }

            /// <summary>
            /// Fixed text is read once from StatusLabelKey before CreationComplete, so the label
            /// has its text when completed.
            /// </summary>
            internal void SetupStatusLabel(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.StatusLabelName(), element);
                OwnerPage.SetStatusLabel(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.StatusLabelKey(), null, null, null);
                element.CreationComplete();
            }

            /// <summary>
            /// Text from WinnerTextKey is assigned once, before CreationComplete.
            /// </summary>
            internal void SetupWinnerText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.WinnerTextName(), element);
                OwnerPage.SetWinnerText(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.WinnerTextKey(), null, null, null);
                element.CreationComplete();
            }

            /// <summary>
            /// Text from DrawTextKey is assigned once, before CreationComplete.
            /// </summary>
            internal void SetupDrawText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.DrawTextName(), element);
                OwnerPage.SetDrawText(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.DrawTextKey(), null, null, null);
                element.CreationComplete();
            }

            /// <summary>
            /// Places the text at left 65 and top 77 through Canvas attached properties before
            /// registering it. These values only take effect when its parent is a Canvas.
            /// </summary>
            internal void SetupCoordinateText(TextBlock element)
            {
                Canvas.SetLeft((UIElement)element, 65d);
                Canvas.SetTop((UIElement)element, 77d);
                nameScope.RegisterName(BindingNames.ResourceKeys.CoordinateTextName(), element);
                OwnerPage.SetCoordinateText(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Text from ErrorTextKey is assigned once, before CreationComplete.
            /// </summary>
            internal void SetupErrorText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.ErrorTextName(), element);
                OwnerPage.SetErrorText(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.ErrorTextKey(), null, null, null);
                element.CreationComplete();
            }

            internal void SetupCheckText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.CheckTextName(), element);
                OwnerPage.SetCheckText(element);
                element.CreationComplete();
            }

            /// <summary>
            /// Text from PromptTextKey is assigned once, before CreationComplete.
            /// </summary>
            internal void SetupPromptText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.PromptTextName(), element);
                OwnerPage.SetPromptText(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.PromptTextKey(), null, null, null);
                element.CreationComplete();
            }

            internal void SetupLevelText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.LevelTextName(), element);
                OwnerPage.SetLevelText(element);
                element.CreationComplete();
            }

            /// <summary>
            /// The stack is given weight 1 and otherwise only registered, stored and completed.
            /// </summary>
            internal void SetupBoardStack(StackPanel element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.BoardStackName(), element);
                OwnerPage.SetBoardStack(element);
                AttachedProperties.SetWeight(element, 1d);
                element.CreationComplete();
            }

            /// <summary>
            /// Text from NoticeTextKey is assigned once, before CreationComplete.
            /// </summary>
            internal void SetupNoticeText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.NoticeTextName(), element);
                OwnerPage.SetNoticeText(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.NoticeTextKey(), null, null, null);
                element.CreationComplete();
            }

            /// <summary>
            /// Text is assigned from a resource key once, before CreationComplete, and is not
            /// bound.
            /// </summary>
            internal void SetupHeaderText(TextBlock element)
            {
                nameScope.RegisterName(BindingNames.ResourceKeys.HeaderTextName(), element);
                OwnerPage.SetHeaderText(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.WinnerTextKey(), null, null, null);
                element.CreationComplete();
            }

            internal void SetupFooterText(TextBlock element)
            {
                // Grid.SetRow is called on the Android View form of the element, so the cast is
                // needed. Row 0 puts the text in the first row of its parent Grid.
                Grid.SetRow((View)element, 0);
                nameScope.RegisterName(BindingNames.ResourceKeys.FooterTextName(), element);
                OwnerPage.SetFooterText(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.DrawTextKey(), null, null, null);
                element.CreationComplete();
            }

            internal void SetupRowLabel(TextBlock element)
            {
                // Set to row 0 through the same View cast before registration.
                Grid.SetRow((View)element, 0);
                nameScope.RegisterName(BindingNames.ResourceKeys.RowLabelName(), element);
                OwnerPage.SetRowLabel(element);
                element.CreationComplete();
            }

            internal void SetupRowValue(TextBlock element)
            {
                // Set to row 1, the second row of its parent Grid, before registration. It is then
                // given fixed text from a resource.
                Grid.SetRow((View)element, 1);
                nameScope.RegisterName(BindingNames.ResourceKeys.RowValueName(), element);
                OwnerPage.SetRowValue(element);
                element.Text = ResourceResolver.RetrieveCustomResource<string>(BindingNames.ResourceKeys.ErrorTextKey(), null, null, null);
                element.CreationComplete();
            }

            internal void SetupColumnLabel(TextBlock element)
            {
                // Set to row 1 through the View cast. No text is set here.
                Grid.SetRow((View)element, 1);
                nameScope.RegisterName(BindingNames.ResourceKeys.ColumnLabelName(), element);
                OwnerPage.SetColumnLabel(element);
                element.CreationComplete();
            }
        }
    }
}
