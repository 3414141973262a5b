using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

namespace App.Views
{
  public sealed partial class PromptWindow : Window, IComponentConnector
  {
    internal Label StatusLabel;
    internal TextBox InputBox;
    internal ToggleButton PrimaryToggle;
    internal ToggleButton SecondaryToggle;
    private bool _contentLoaded;

    public PromptWindow()
    {
      this.InitializeComponent();
      this.InputBox.Focus();
    }

    private async void Window_Loaded(object n, RoutedEventArgs p)
    {
      ActiveProfile firstItem = (object) ((IEnumerable<SettingRecord>) SettingsService.yqs()).Where(PromptWindow.PredicateCache.StartupFirstFilter ?? (PromptWindow.PredicateCache.StartupFirstFilter = new Func<SettingRecord, bool>(PromptWindow.PredicateCache.Instance.MatchesStartupFirst))).ToArray()[0] as ActiveProfile;
      ActiveProfile secondItem = (object) ((IEnumerable<SettingRecord>) SettingsService.yqs()).Where(PromptWindow.PredicateCache.StartupSecondFilter ?? (PromptWindow.PredicateCache.StartupSecondFilter = new Func<SettingRecord, bool>(PromptWindow.PredicateCache.Instance.MatchesStartupSecond))).ToArray()[0] as ActiveProfile;
      this.InputBox.Text = SimVariables.DisplayResources.MCP_Heading.Value.ToString();
      LauncherApp.GetInstance().BindSetting(this.PrimaryToggle, firstItem, StringLookup.elq(1164330413), false);
      LauncherApp.GetInstance().BindSetting(this.SecondaryToggle, secondItem, StringLookup.elq(1164330357), false);
      DispatcherTimer dispatcherTimer = new DispatcherTimer()
      {
        Interval = TimeSpan.FromMilliseconds(300.0)
      };
      dispatcherTimer.Tick += new EventHandler(this.RefreshTimer_Tick);
      dispatcherTimer.Start();
    }

    private async Task RunInBackgroundAsync()
    {
      await Task.Run(new Action(this.LoadToggleStates));
    }

    private void PrimaryToggle_Click(object n, RoutedEventArgs p) => SettingsService.yrg();

    private void SecondaryToggle_Click(object n, RoutedEventArgs p) => SettingsService.yrh();

    private void InputBox_KeyDown(object n, KeyEventArgs p)
    {
      if (p.Key != Key.Return)
        return;
      SettingsService.fqv(this.InputBox.Text);
    }

    private void Window_KeyDown(object n, KeyEventArgs p)
    {
      if ((p.Key == Key.LeftAlt || p.Key == Key.RightAlt) && p.Key == Key.F4 || p.Key == Key.Escape)
        this.Hide();
    }

    private void Window_Closing(object n, CancelEventArgs p) => this.Hide();

    private void InputBox_GotKeyboardFocus(object n, KeyboardFocusChangedEventArgs p)
    {
      this.InputBox.SelectAll();
    }

    private void FocusInput_Executed(object n, ExecutedRoutedEventArgs p)
    {
      Keyboard.Focus(this.InputBox);
    }

    private void TogglePrimary_Executed(object n, ExecutedRoutedEventArgs p)
    {
      this.PrimaryToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void ToggleSecondary_Executed(object n, ExecutedRoutedEventArgs p)
    {
      this.SecondaryToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void ShowShortcuts_Executed(object n, ExecutedRoutedEventArgs p)
    {
      new ShortcutsWindow(this.CommandBindings).Show();
    }

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "9.0.3.0")]
    public void InitializeComponent()
    {
      if (this._contentLoaded)
        return;
      this._contentLoaded = true;
      Application.LoadComponent(this, new Uri(StringLookup.elq(1164423232), UriKind.Relative));
    }

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "9.0.3.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void IComponentConnector.Connect(int n, object target)
    {
      switch (n)
      {
        case 1:
          ((PromptWindow) target).Loaded += new RoutedEventHandler(this.Window_Loaded);
          ((PromptWindow) target).KeyDown += new KeyEventHandler(this.Window_KeyDown);
          ((PromptWindow) target).Closing += new CancelEventHandler(this.Window_Closing);
          break;
        case 2:
          ((CommandBinding) target).Executed += new ExecutedRoutedEventHandler(this.FocusInput_Executed);
          break;
        case 3:
          ((CommandBinding) target).Executed += new ExecutedRoutedEventHandler(this.TogglePrimary_Executed);
          break;
        case 4:
          ((CommandBinding) target).Executed += new ExecutedRoutedEventHandler(this.ToggleSecondary_Executed);
          break;
        case 5:
          ((CommandBinding) target).Executed += new ExecutedRoutedEventHandler(this.ShowShortcuts_Executed);
          break;
        case 6:
          this.StatusLabel = (Label) target;
          break;
        case 7:
          this.InputBox = (TextBox) target;
          this.InputBox.KeyDown += new KeyEventHandler(this.InputBox_KeyDown);
          this.InputBox.GotKeyboardFocus += new KeyboardFocusChangedEventHandler(this.InputBox_GotKeyboardFocus);
          break;
        case 8:
          this.PrimaryToggle = (ToggleButton) target;
          this.PrimaryToggle.Click += new RoutedEventHandler(this.PrimaryToggle_Click);
          break;
        case 9:
          this.SecondaryToggle = (ToggleButton) target;
          this.SecondaryToggle.Click += new RoutedEventHandler(this.SecondaryToggle_Click);
          break;
        default:
          this._contentLoaded = true;
          break;
      }
    }

    private async void RefreshTimer_Tick(object n, EventArgs p)
    {
      await this.RunInBackgroundAsync();
    }

    private void LoadToggleStates()
    {
      PromptWindow.ItemsClosure closure = new PromptWindow.ItemsClosure();
      closure.Owner = this;
      closure.FirstItem = (object) ((IEnumerable<SettingRecord>) SettingsService.yqs()).Where(PromptWindow.PredicateCache.ResolveFirstFilter ?? (PromptWindow.PredicateCache.ResolveFirstFilter = new Func<SettingRecord, bool>(PromptWindow.PredicateCache.Instance.MatchesResolveFirst))).ToArray()[0] as ActiveProfile;
      closure.SecondItem = (object) ((IEnumerable<SettingRecord>) SettingsService.yqs()).Where(PromptWindow.PredicateCache.ResolveSecondFilter ?? (PromptWindow.PredicateCache.ResolveSecondFilter = new Func<SettingRecord, bool>(PromptWindow.PredicateCache.Instance.MatchesResolveSecond))).ToArray()[0] as ActiveProfile;
      this.Dispatcher.Invoke(new Action(closure.Apply));
    }

    [Serializable]
    private sealed partial class PredicateCache
    {
      public static readonly PromptWindow.PredicateCache Instance = new PromptWindow.PredicateCache();
      public static Func<SettingRecord, bool> StartupFirstFilter;
      public static Func<SettingRecord, bool> StartupSecondFilter;
      public static Func<SettingRecord, bool> ResolveFirstFilter;
      public static Func<SettingRecord, bool> ResolveSecondFilter;
    }

    private sealed partial class ItemsClosure
    {
      public ActiveProfile FirstItem;
      public ActiveProfile SecondItem;
      public PromptWindow Owner;
    }
  }
}
