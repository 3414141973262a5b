using System.Windows.Input;

namespace App.Views
{
  /// <summary>
  /// These command instances are shared, so every window that binds one of them refers to the same
  /// object. A gesture does nothing unless a CommandBinding for that command lies on the focused
  /// element's route.
  /// </summary>
  public static class AppCommands2
  {
    public static readonly RoutedUICommand EditCommand;
    public static readonly RoutedUICommand SearchCommand;
    public static readonly RoutedUICommand AboutCommand;
    public static readonly RoutedUICommand MessagesCommand;
    public static readonly RoutedUICommand InsertCommand;
    public static readonly RoutedUICommand ToolsCommand;
    public static readonly RoutedUICommand FindCommand;
    public static readonly RoutedUICommand HelpCommand;

    static AppCommands2()
    {
      // Each command uses one looked-up string as both its text and its name.
      AppCommands2.EditCommand = new RoutedUICommand(StringLookup.elq(1164425528), StringLookup.elq(1164425528), typeof (AppCommands2), new InputGestureCollection() { new KeyGesture(Key.E, ModifierKeys.Alt) });
      AppCommands2.SearchCommand = new RoutedUICommand(StringLookup.elq(1164425437), StringLookup.elq(1164425437), typeof (AppCommands2), new InputGestureCollection() { new KeyGesture(Key.S, ModifierKeys.Alt) });
      AppCommands2.AboutCommand = new RoutedUICommand(StringLookup.elq(1164425466), StringLookup.elq(1164425466), typeof (AppCommands2), new InputGestureCollection() { new KeyGesture(Key.A, ModifierKeys.Alt) });
      AppCommands2.MessagesCommand = new RoutedUICommand(StringLookup.elq(1164425381), StringLookup.elq(1164425381), typeof (AppCommands2), new InputGestureCollection() { new KeyGesture(Key.M, ModifierKeys.Alt) });
      AppCommands2.InsertCommand = new RoutedUICommand(StringLookup.elq(1164425283), StringLookup.elq(1164425283), typeof (AppCommands2), new InputGestureCollection() { new KeyGesture(Key.I, ModifierKeys.Alt) });
      AppCommands2.ToolsCommand = new RoutedUICommand(StringLookup.elq(1164425314), StringLookup.elq(1164425224), typeof (AppCommands2), new InputGestureCollection() { new KeyGesture(Key.T, ModifierKeys.Alt) });
      AppCommands2.FindCommand = new RoutedUICommand(StringLookup.elq(1164425259), StringLookup.elq(1164425259), typeof (AppCommands2), new InputGestureCollection() { new KeyGesture(Key.F, ModifierKeys.Alt) });
      // F1 can carry no modifier, since a KeyGesture without modifiers is only accepted for keys
      // like function keys. A plain letter key with ModifierKeys.None would throw.
      AppCommands2.HelpCommand = new RoutedUICommand(StringLookup.elq(1164414616), StringLookup.elq(1164414616), typeof (AppCommands2), new InputGestureCollection() { new KeyGesture(Key.F1, ModifierKeys.None) });
    }
  }
}
