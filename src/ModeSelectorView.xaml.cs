/*
 * Keeps ModeSelector in step with the shared ChannelViewModel's jki member in both directions:
 * model values set the selected index, and user selections call one of three model methods.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace App.Views;

/// <summary>
/// Interaction logic for ModeSelectorView.xaml
/// </summary>
public sealed partial class ModeSelectorView : UserControl
{
  public ModeSelectorView()
  {
    InitializeComponent();
  }

  private ChannelViewModel viewModel;

  async void OnLoaded(object sender, RoutedEventArgs e)
  {
    if (ServiceLocator.GetAircraftData() is ChannelViewModel model)
    {
      viewModel = model;
    }
    else
    {
      return;
    }
    // Unlike the other views, subscribing and the first push of ygu run inline in the Loaded
    // handler; removing first keeps a single subscription across reloads.
    this.viewModel.jki -= OnModeChanged;
    this.viewModel.jki += OnModeChanged;
    this.viewModel.jki?.Invoke(this, new SelectionEventArgs(this.viewModel.ygu));
  }

  private void OnModeChanged(object sender, SelectionEventArgs e)
  {
    ModeChangeScope state = new ModeChangeScope();
    state.Owner = this;
    state.Args = e;
    Dispatcher.InvokeAsync(new Action(state.Apply));
  }

  private void OnModeSelectionChanged(object sender, SelectionChangedEventArgs e)
  {
    Dispatcher.InvokeAsync(new Action(ApplyMode));
  }

  private void ApplyMode()
  {
    // Indexes other than 0, 1 or 2, including -1 for no selection, call nothing.
    if (ModeSelector.SelectedIndex == 0)
    {
      viewModel.zeo();
    }
    else if (ModeSelector.SelectedIndex == 1)
    {
      viewModel.zep();
    }
    else if (ModeSelector.SelectedIndex == 2)
    {
      viewModel.zeq();
    }
  }

  private sealed partial class ModeChangeScope
  {
    public ModeSelectorView Owner;
    public SelectionEventArgs Args;

    public void Apply()
    {
      Owner.ModeSelector.SelectedIndex = Args.Key;
    }
  }
}
