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
    public PromptWindow()
    {
      this.InitializeComponent();
      this.InputBox.Focus();
    }

    private async void Window_Loaded(object n, RoutedEventArgs p)
    {
      ActiveProfile firstItem = SettingsService.yqs().Where(PromptWindow.PredicateCache.StartupFirstFilter ?? (PromptWindow.PredicateCache.StartupFirstFilter = new Func<SettingRecord, bool>(PromptWindow.PredicateCache.Instance.MatchesStartupFirst))).ToArray()[0] as ActiveProfile;
      ActiveProfile secondItem = SettingsService.yqs().Where(PromptWindow.PredicateCache.StartupSecondFilter ?? (PromptWindow.PredicateCache.StartupSecondFilter = new Func<SettingRecord, bool>(PromptWindow.PredicateCache.Instance.MatchesStartupSecond))).ToArray()[0] as ActiveProfile;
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
      if (p.Key == Key.System && p.SystemKey == Key.F4 || p.Key == Key.Escape)
        this.Hide();
    }

    private void Window_Closing(object n, CancelEventArgs p)
    {
      p.Cancel = true;
      this.Hide();
    }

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

    private async void RefreshTimer_Tick(object n, EventArgs p)
    {
      await this.RunInBackgroundAsync();
    }

    private void LoadToggleStates()
    {
      PromptWindow.ItemsClosure closure = new PromptWindow.ItemsClosure();
      closure.Owner = this;
      closure.FirstItem = SettingsService.yqs().Where(PromptWindow.PredicateCache.ResolveFirstFilter ?? (PromptWindow.PredicateCache.ResolveFirstFilter = new Func<SettingRecord, bool>(PromptWindow.PredicateCache.Instance.MatchesResolveFirst))).ToArray()[0] as ActiveProfile;
      closure.SecondItem = SettingsService.yqs().Where(PromptWindow.PredicateCache.ResolveSecondFilter ?? (PromptWindow.PredicateCache.ResolveSecondFilter = new Func<SettingRecord, bool>(PromptWindow.PredicateCache.Instance.MatchesResolveSecond))).ToArray()[0] as ActiveProfile;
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

      public bool MatchesStartupFirst(SettingRecord record) => record.Name == SettingKeys.HeadingPrimary;

      public bool MatchesStartupSecond(SettingRecord record) => record.Name == SettingKeys.HeadingSecondary;

      public bool MatchesResolveFirst(SettingRecord record) => this.MatchesStartupFirst(record);

      public bool MatchesResolveSecond(SettingRecord record) => this.MatchesStartupSecond(record);
    }

    private sealed partial class ItemsClosure
    {
      public ActiveProfile FirstItem;
      public ActiveProfile SecondItem;
      public PromptWindow Owner;

      public void Apply()
      {
        LauncherApp.GetInstance().BindSetting(this.Owner.PrimaryToggle, this.FirstItem, StringLookup.elq(1164330413), false);
        LauncherApp.GetInstance().BindSetting(this.Owner.SecondaryToggle, this.SecondItem, StringLookup.elq(1164330357), false);
      }
    }
  }
}
