/*
 * Hosts a tab control whose three tab contents are created after the page loads, and lets keyboard
 * shortcuts jump between tabs. A static constructor builds three routed UI commands, each with one
 * Control-key gesture, and the GoTo handlers set MainTabs.SelectedIndex to 0, 1 or 2. LoadTabs
 * queues FillTabs on the dispatcher, which places a new ToolbarControl, ComboFilterView and
 * FlagsPanel into the three content hosts.
 */
namespace App.Views;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

public sealed partial class MainPage3 : UserControl
{
  /// <summary>
  /// Static readonly, so each command is assigned once by the static constructor and shared by
  /// every instance of the page.
  /// </summary>
  public static readonly RoutedUICommand FirstTabCommand, SecondTabCommand, ThirdTabCommand; // commands for tab navigation

  #region Constructor
  //------------------------------------------------------------------------------------------
  // main constructor
  //------------------------------------------------------------------------------------------

  public MainPage3()
  {
    this.InitializeComponent();
  } // MainPage3()

  //------------------------------------------------------------------------------------------
  // static constructor setting up input gestures
  //------------------------------------------------------------------------------------------
  static MainPage3()
  {
    // Name and text both come from the same lookup argument, so the two strings are equal for each
    // command.
    FirstTabCommand = new(StringLookup.elq(1164204737), StringLookup.elq(1164204737), typeof(MainPage3), [ new KeyGesture(Key.End, ModifierKeys.Control) ]);
    SecondTabCommand = new(StringLookup.elq(1164204757), StringLookup.elq(1164204757), typeof(MainPage3), [ new KeyGesture(Key.Home, ModifierKeys.Control) ]);
    ThirdTabCommand = new(StringLookup.elq(1164204778), StringLookup.elq(1164204778), typeof(MainPage3), [ new KeyGesture(Key.Left, ModifierKeys.Control) ]);
  } // MainPage3()

  #endregion // Constructor

  #region Helpers
  //------------------------------------------------------------------------------------------
  // on loading, fill the tabs on the UI thread
  //------------------------------------------------------------------------------------------
  private async void LoadTabs(object? n, RoutedEventArgs p)
  {
    // InvokeAsync returns without waiting, so FillTabs runs later from the dispatcher queue, after
    // this handler has returned.
    this.Dispatcher.InvokeAsync(this.FillTabs);
  } // LoadTabs()

  //------------------------------------------------------------------------------------------
  // functions called for binding executions - moving to tabs
  //------------------------------------------------------------------------------------------
  private void GoToFirstTab(object n, ExecutedRoutedEventArgs p)
  {
    this.MainTabs.SelectedIndex = 0;
  } // GoToFirstTab()

  private void GoToSecondTab(object n, ExecutedRoutedEventArgs p)
  {
    this.MainTabs.SelectedIndex = 1;
  } // GoToSecondTab()

  private void GoToThirdTab(object n, ExecutedRoutedEventArgs p)
  {
    this.MainTabs.SelectedIndex = 2;
  } // GoToThirdTab()

  #endregion // Helpers

  #region UI
  //------------------------------------------------------------------------------------------
  // Load user controls for other tabs
  //------------------------------------------------------------------------------------------
  private void FillTabs()
  {
    // add user controls for the tabs
    this.FirstContent.Content = new ToolbarControl();
    this.SecondContent.Content = new ComboFilterView();
    // Each call creates fresh controls, so running FillTabs again replaces the earlier tab
    // contents with new instances.
    this.ThirdContent.Content = new FlagsPanel();
  } // FillTabs()
  #endregion // UI
} // MainPage3 class
