/*
 * Mirrors a PanelViewModel resolved from ServiceLocator: the control shows or hides itself and its
 * ModeToggle from the model's VisibilityChanged and ToggleChanged events, and a ModeToggle click
 * calls Toggle on the model. Every UI update and model call is queued on the dispatcher.
 * AttachViewModel only works after OnLoaded has stored viewModel.
 */
namespace App.Views;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

public sealed partial class ToggleBarPanel : UserControl
{
    /// <summary>
    /// Set only in OnLoaded; it stays null if the resolved service is not a PanelViewModel.
    /// </summary>
    private PanelViewModel viewModel;

    public ToggleBarPanel()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs when the control enters the visual tree. If the resolved service is not a
    /// PanelViewModel, nothing is attached.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (ServiceLocator.GetAircraftData() is PanelViewModel panelViewModel)
        {
            viewModel = panelViewModel;
        }
        else
        {
            return;
        }
        // Attaching is queued rather than run inline, and OnLoaded returns without waiting for it.
        base.Dispatcher.InvokeAsync(AttachViewModel);
    }

    private void OnVisibilityChanged(object sender, ValueChangedEventArgs e)
    {
        // Events may arrive on any thread, so the change is queued onto this control's dispatcher.
        base.Dispatcher.InvokeAsync(delegate
        {
            base.Visibility = e.Visibility;
        });
    }

    private void OnToggleChanged(object sender, ValueChangedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(delegate
        {
            ModeToggle.Visibility = e.Visibility;
            ModeToggle.IsChecked = e.IsChecked;
        });
    }

    private void ModeToggle_Click(object sender, RoutedEventArgs e)
    {
        // The checked state comes back through ToggleChanged after the model toggles, not from the
        // click itself.
        base.Dispatcher.InvokeAsync(ToggleViewModel);
    }

    private void AttachViewModel()
    {
        // Removing before adding keeps one subscription each, even if Loaded fires again.
        viewModel.VisibilityChanged -= OnVisibilityChanged;
        viewModel.ToggleChanged -= OnToggleChanged;
        viewModel.VisibilityChanged += OnVisibilityChanged;
        viewModel.ToggleChanged += OnToggleChanged;
        // Raising both events with the current values brings the control in line right away,
        // without waiting for a change.
        EventHandler<ValueChangedEventArgs> visibilityHandler = viewModel.VisibilityChanged;
        visibilityHandler?.Invoke(this, new ValueChangedEventArgs(viewModel.PanelVisibility));
        EventHandler<ValueChangedEventArgs> toggleHandler = viewModel.ToggleChanged;
        toggleHandler?.Invoke(this, new ValueChangedEventArgs(viewModel.ToggleState));
    }

    private void ToggleViewModel()
    {
        viewModel.Toggle();
    }
}
