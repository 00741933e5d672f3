/*
 * Builds the start panel of BindingPage in code and returns it as an Android view: a root panel
 * holding a horizontal strip of controls, followed by a log list box.
 * StartPanelViewFactory.CreateView creates one ControlBinder per call and points it back at the
 * factory. Each control goes through a ControlActionExtensions Configure call together with one of
 * the binder's Bind methods, and whatever that call returns is added to the parent's Children.
 * Once the tree is built, the root view gets a Loading handler and the binder's name scope, and is
 * linked to the factory. The typed properties read controls back from ElementNameSubject fields
 * and a ComponentHolder.
 */
using Microsoft.Extensions.Logging;

using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Windows.System;
using Windows.UI.Input;
using Windows.UI;
using Windows.UI.Xaml.Input;

namespace Pages
{
	internal sealed partial class BindingPage : global::Windows.UI.Xaml.Controls.Page
	{
		private partial class StartPanelViewFactory
		{
			/// <summary>
			/// Every call builds a fresh tree with new controls, a new binder and a new name scope.
			/// Nothing is reused between calls. The result is whatever ConfigureElementHost returns
			/// for the root panel.
			/// </summary>
			public global::Android.Views.View CreateView(object owner)
			{
				// This one binder is shared by every control in the tree built by this call.
				// Parent is filled in the initializer, so it is set before any Bind method is
				// handed out.
				var binder = new ControlBinder
				{
					Parent = this,
				};
				// The scope is created up front but is attached to the root further down only if
				// the root has no scope of its own.
				binder.NameScope = new global::Windows.UI.Xaml.NameScope();
				// This stays null until the whole tree has been configured and the root is passed
				// to ConfigureElementHost.
				global::Android.Views.View rootView = default(global::Android.Views.View);
				// Two children go into the root, in order: the control strip first and the log
				// list box second.
				var rootPanel = new global::App.Flyouts.AttachedProperties
				{
					IsParsing = true,
					Name = "gameStartPanel"
				};
				// The minimum height of 32 keeps the panel from collapsing below that size even
				// when its children ask for less.
				rootPanel.MinHeight = 32;
				// The collection is captured now, but the strip is added to it only after all five
				// of the strip's own children are configured.
				var rootChildren = rootPanel.Children;
				// Controls in the strip run left to right in the order they are added: check box,
				// mode combo box, first side box, second side box, start button. The background
				// alpha of 255 makes it fully opaque.
				var controlPanel = new global::Windows.UI.Xaml.Controls.StackPanel
				{
					IsParsing = true,
					Name = "panel1",
					Orientation = global::Windows.UI.Xaml.Controls.Orientation.Horizontal,
					VerticalAlignment = global::Windows.UI.Xaml.VerticalAlignment.Center,
					Background = global::Windows.UI.Xaml.SolidColorBrushHelper.FromARGB(255, 233, 236, 250)
				};
				// checkBoxChildren, modeChildren, firstSideChildren, secondSideChildren and
				// buttonChildren all refer to the same controlPanel.Children collection. Only the
				// order of the Add calls decides placement.
				var checkBoxChildren = controlPanel.Children;
				var autoCheckBox = new global::Windows.UI.Xaml.Controls.CheckBox();
				autoCheckBox.IsParsing = true;
				autoCheckBox.Name = "autoMakeCheckBox";
				autoCheckBox.VerticalAlignment = global::Windows.UI.Xaml.VerticalAlignment.Center;
				// A uniform margin of 2 on every side is also used by the mode box, the second
				// side box and the button. The first side box gets no margin.
				autoCheckBox.Margin = new global::Windows.UI.Xaml.Thickness(2, 2, 2, 2);
				autoCheckBox.Content = "自动";
				// The object added is the return value of ConfigureCheckBox, with
				// binder.BindCheckBox supplied as its binding callback.
				checkBoxChildren.Add(
					global::Hashing.ControlActionExtensions.ConfigureCheckBox(autoCheckBox, binder.BindCheckBox));
				var modeChildren = controlPanel.Children;
				var modeComboBox = new global::Windows.UI.Xaml.Controls.ComboBox();
				modeComboBox.IsParsing = true;
				modeComboBox.MinHeight = 23;
				modeComboBox.HorizontalAlignment = global::Windows.UI.Xaml.HorizontalAlignment.Left;
				modeComboBox.Name = "gameModeePropertyComboBox";
				modeComboBox.Width = 150;
				// Because the box is not editable, the user can only pick an existing entry. This
				// method adds no items to it.
				modeComboBox.IsEditable = false;
				modeComboBox.Margin = new global::Windows.UI.Xaml.Thickness(2, 2, 2, 2);
				// An entry is shown by its Name property, and SelectedValue reports its
				// GameModeType property. For example, an item with Name "A" and GameModeType M
				// displays "A", and selecting it makes SelectedValue equal M.
				modeComboBox.DisplayMemberPath = "Name";
				modeComboBox.SelectedValuePath = "GameModeType";
				// This box is configured through BindComboBoxSelection, while the two side boxes
				// use text binders.
				modeChildren.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBox(modeComboBox, binder.BindComboBoxSelection));
				var firstSideChildren = controlPanel.Children;
				var firstSideComboBox = new global::Windows.UI.Xaml.Controls.ComboBox();
				firstSideComboBox.IsParsing = true;
				firstSideComboBox.Name = "sideAProeprtyTextBox";
				// Collapsed means the box takes no space in the strip until its Visibility is
				// changed. The button therefore sits right after the mode box at first.
				firstSideComboBox.Visibility = global::Windows.UI.Xaml.Visibility.Collapsed;
				firstSideComboBox.MinHeight = 23;
				// Being editable, the box accepts typed text as well as one of the listed letters.
				firstSideComboBox.IsEditable = true;
				// The first side box has a fixed width of 50. The second uses MinWidth 60, so only
				// the second can grow with its content.
				firstSideComboBox.Width = 50;
				// Sixteen single-letter items follow, shown in insertion order. Each goes through
				// ConfigureComboBoxItem with a callback that calls CreationComplete on the item.
				// The cast to FrameworkElement always succeeds because ComboBoxItem derives from
				// it.
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "r"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "R"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "n"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "N"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "b"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "B"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "q"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "Q"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "k"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "K"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "p"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "P"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "R"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "N"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "B"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				firstSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "Q"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				// The box is configured only after all its items are in place, so BindComboBoxText
				// sees the complete list.
				firstSideChildren.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBox(firstSideComboBox, binder.BindComboBoxText));
				var secondSideChildren = controlPanel.Children;
				// The second side box receives fourteen items. Its list includes the lowercase "a"
				// and "h", which the first box does not offer, and lacks "r", "R", "q" and "Q" in
				// lowercase/uppercase pairs.
				var secondSideComboBox = new global::Windows.UI.Xaml.Controls.ComboBox();
				secondSideComboBox.IsParsing = true;
				secondSideComboBox.Name = "sideBProperyTextBox";
				// Like the first side box, this one starts collapsed and editable, so it takes no
				// space and accepts free text once it is shown.
				secondSideComboBox.Visibility = global::Windows.UI.Xaml.Visibility.Collapsed;
				secondSideComboBox.MinHeight = 23;
				secondSideComboBox.IsEditable = true;
				secondSideComboBox.MinWidth = 60;
				secondSideComboBox.Margin = new global::Windows.UI.Xaml.Thickness(2, 2, 2, 2);
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "n"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "N"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "b"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "B"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "k"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "K"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "p"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "P"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "R"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "N"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "B"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "Q"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "a"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				secondSideComboBox.Items.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBoxItem(new global::Windows.UI.Xaml.Controls.ComboBoxItem
					{
						IsParsing = true,
						Content = "h"
					},
					item => ((global::Windows.UI.Xaml.FrameworkElement)item).CreationComplete()));
				// This uses a separate binder method from the first side box, so the two boxes can
				// be told apart by the binder.
				secondSideChildren.Add(
					global::Hashing.ControlActionExtensions.ConfigureComboBox(secondSideComboBox, binder.BindComboBoxTextSecondary));
				var buttonChildren = controlPanel.Children;
				// Added last, the start button is the rightmost control in the strip.
				var startButton = new global::Windows.UI.Xaml.Controls.Button();
				startButton.IsParsing = true;
				startButton.Name = "gameStartBtn";
				startButton.Content = "开始";
				startButton.Margin = new global::Windows.UI.Xaml.Thickness(2, 2, 2, 2);
				// The button is bound through BindButton like every other control: by passing it
				// and the binder method to a Configure call.
				buttonChildren.Add(
					global::Hashing.ControlActionExtensions.ConfigureButton(startButton, binder.BindButton));
				// The strip joins the root only after its five children are in place, so
				// ConfigureStackPanel runs on the complete strip. It lands before the list box in
				// the root's Children.
				rootChildren.Add(
					global::Hashing.ControlActionExtensions.ConfigureStackPanel(controlPanel, binder.BindStackPanel));
				var listChildren = rootPanel.Children;
				// The list box stretches on both axes, and HorizontalContentAlignment Stretch
				// makes each item fill the full width inside the padding of 3.
				var logListBox = new global::Windows.UI.Xaml.Controls.ListBox();
				logListBox.IsParsing = true;
				logListBox.Name = "chessGameByCsvLogBox";
				logListBox.HorizontalAlignment = global::Windows.UI.Xaml.HorizontalAlignment.Stretch;
				logListBox.HorizontalContentAlignment = global::Windows.UI.Xaml.HorizontalAlignment.Stretch;
				logListBox.VerticalAlignment = global::Windows.UI.Xaml.VerticalAlignment.Stretch;
				logListBox.Padding = new global::Windows.UI.Xaml.Thickness(3, 3, 3, 3);
				// The list box is the second and last child of the root panel.
				listChildren.Add(
					global::Hashing.ControlActionExtensions.ConfigureListBox(logListBox, binder.BindListBox));
				// The root is configured last, with BindPanel. Its return value, typed as an
				// Android View, becomes the method's result.
				rootView = global::Hashing.ControlActionExtensions.ConfigureElementHost(rootPanel, binder.BindPanel);
				// The "as" casts yield null instead of throwing when the returned view is not of
				// that type. The matching setup step is then skipped.
				var rootElement = (rootView as global::Windows.UI.Xaml.FrameworkElement);
				if (rootElement != null)
				{
					// The handler stays subscribed for the element's lifetime, so
					// RefreshResourceBindings runs every time this element raises Loading.
					rootElement.Loading += binder.RefreshResourceBindings;
				}
				var rootObject = (rootView as global::Windows.UI.Xaml.DependencyObject);
				if (rootObject != null)
				{
					// An existing scope on the root is kept. In that case the binder's own scope
					// is neither attached nor given an owner.
					if (global::Windows.UI.Xaml.NameScope.GetNameScope(rootObject) == null)
					{
						global::Windows.UI.Xaml.NameScope.SetNameScope(rootObject, binder.NameScope);
						// Setting Owner ties the newly attached scope to the root it was set on.
						binder.NameScope.Owner = rootObject;
					}
					// This links the StartPanelViewFactory instance to the root object, so its state
					// stays reachable from the view it built.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(rootObject, this);
				}
				// The view is returned even if both casts failed, in which case no Loading
				// handler, name scope or object reference was attached.
				return rootView;
			}

			/// <summary>
			/// The getter casts whatever the holder contains. It returns null for null and throws
			/// InvalidCastException if a non-Button is stored.
			/// </summary>
			private global::Windows.UI.Xaml.Controls.Button StartButtonComponent
			{
				get
				{
					return (global::Windows.UI.Xaml.Controls.Button)startButtonComponentHolder.Instance;
				}
				set
				{
					startButtonComponentHolder.Instance = value;
				}
			}

			/// <summary>
			/// The same pattern repeats for every named control below: the setter stores the
			/// element in its ElementNameSubject, and the getter casts it back. A wrong type
			/// throws, and null passes through.
			/// </summary>
			private global::Windows.UI.Xaml.Controls.CheckBox AutoCheckBox
			{
				get
				{
					return (global::Windows.UI.Xaml.Controls.CheckBox)autoCheckBoxSubject.ElementInstance;
				}
				set
				{
					autoCheckBoxSubject.ElementInstance = value;
				}
			}

			private global::Windows.UI.Xaml.Controls.ComboBox ModeComboBox
			{
				get
				{
					return (global::Windows.UI.Xaml.Controls.ComboBox)modeComboBoxSubject.ElementInstance;
				}
				set
				{
					modeComboBoxSubject.ElementInstance = value;
				}
			}

			private global::Windows.UI.Xaml.Controls.ComboBox FirstSideComboBox
			{
				get
				{
					return (global::Windows.UI.Xaml.Controls.ComboBox)firstSideComboBoxSubject.ElementInstance;
				}
				set
				{
					firstSideComboBoxSubject.ElementInstance = value;
				}
			}

			private global::Windows.UI.Xaml.Controls.ComboBox SecondSideComboBox
			{
				get
				{
					return (global::Windows.UI.Xaml.Controls.ComboBox)secondSideComboBoxSubject.ElementInstance;
				}
				set
				{
					secondSideComboBoxSubject.ElementInstance = value;
				}
			}

			private global::Windows.UI.Xaml.Controls.Button StartButton
			{
				get
				{
					return (global::Windows.UI.Xaml.Controls.Button)startButtonSubject.ElementInstance;
				}
				set
				{
					startButtonSubject.ElementInstance = value;
				}
			}

			private global::Windows.UI.Xaml.Controls.StackPanel ControlPanel
			{
				get
				{
					return (global::Windows.UI.Xaml.Controls.StackPanel)controlPanelSubject.ElementInstance;
				}
				set
				{
					controlPanelSubject.ElementInstance = value;
				}
			}

			private global::Windows.UI.Xaml.Controls.ListBox LogListBox
			{
				get
				{
					return (global::Windows.UI.Xaml.Controls.ListBox)logListBoxSubject.ElementInstance;
				}
				set
				{
					logListBoxSubject.ElementInstance = value;
				}
			}

			/// <summary>
			/// The root's type is App.Flyouts.AttachedProperties, not a standard panel, so the
			/// getter casts to that type.
			/// </summary>
			private global::App.Flyouts.AttachedProperties RootPanel
			{
				get
				{
					return (global::App.Flyouts.AttachedProperties)rootPanelSubject.ElementInstance;
				}
				set
				{
					rootPanelSubject.ElementInstance = value;
				}
			}

			/// <summary>
			/// The start button has a ComponentHolder built with true in addition to an
			/// ElementNameSubject, so the button is reachable through two separate holders.
			/// </summary>
			private global::Windows.UI.Xaml.Markup.ComponentHolder startButtonComponentHolder = new global::Windows.UI.Xaml.Markup.ComponentHolder(true);
			/// <summary>
			/// There is one subject per named control. These are field initializers, so they exist
			/// as soon as the factory is constructed, before CreateView runs.
			/// </summary>
			private global::Windows.UI.Xaml.Data.ElementNameSubject autoCheckBoxSubject = new global::Windows.UI.Xaml.Data.ElementNameSubject();
			private global::Windows.UI.Xaml.Data.ElementNameSubject modeComboBoxSubject = new global::Windows.UI.Xaml.Data.ElementNameSubject();
			private global::Windows.UI.Xaml.Data.ElementNameSubject firstSideComboBoxSubject = new global::Windows.UI.Xaml.Data.ElementNameSubject();
			private global::Windows.UI.Xaml.Data.ElementNameSubject secondSideComboBoxSubject = new global::Windows.UI.Xaml.Data.ElementNameSubject();
			private global::Windows.UI.Xaml.Data.ElementNameSubject startButtonSubject = new global::Windows.UI.Xaml.Data.ElementNameSubject();
			private global::Windows.UI.Xaml.Data.ElementNameSubject controlPanelSubject = new global::Windows.UI.Xaml.Data.ElementNameSubject();
			private global::Windows.UI.Xaml.Data.ElementNameSubject logListBoxSubject = new global::Windows.UI.Xaml.Data.ElementNameSubject();
			private global::Windows.UI.Xaml.Data.ElementNameSubject rootPanelSubject = new global::Windows.UI.Xaml.Data.ElementNameSubject();

			private sealed partial class ControlBinder
			{
				/// <summary>
				/// CreateView assigns this right after the binder is constructed. It is attached to
				/// the root view only when the root had no scope of its own.
				/// </summary>
				public global::Windows.UI.Xaml.NameScope NameScope;
				/// <summary>
				/// This is set in the object initializer, so it refers back to the factory that
				/// created the binder.
				/// </summary>
				public BindingPage.StartPanelViewFactory Parent;
			}
		}
	}
}
