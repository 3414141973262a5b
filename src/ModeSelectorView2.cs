/*
 * Links a mode combo box to a panel view model. On load, the view model is taken from
 * ServiceLocator and its value changes are announced as notices. Each combo selection is posted to
 * the Dispatcher and mapped to one of seven mode methods by index.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;

namespace App.Views;

public sealed partial class ModeSelectorView2 : UserControl
{
    private PanelViewModel viewModel;

    public ModeSelectorView2()
    {
        InitializeComponent();
    }

    /// <summary>
    /// viewModel is only assigned when the located object is a PanelViewModel. Attaching is queued
    /// on the Dispatcher rather than run inline.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        object data = ServiceLocator.GetAircraftData();
        if (data is PanelViewModel)
        {
            this.viewModel = data as PanelViewModel;
        }

        base.Dispatcher.InvokeAsync(this.AttachViewModel);
    }

    private void AttachViewModel()
    {
        this.viewModel.ValueChanged += ViewModel_ValueChanged;
        // Raising ValueChanged right after subscribing announces the current Value once, without
        // waiting for the first change.
        this.viewModel.ValueChanged?.Invoke(this, new ValueChangedEventArgs(this.viewModel.Value));
    }

    private void ViewModel_ValueChanged(object sender, ValueChangedEventArgs e)
    {
        // InvokeAsync makes the notice show on the UI thread, whichever thread raised the event.
        base.Dispatcher.InvokeAsync(() => Dialogs.ShowNotice(e.Text, e.Interrupt, e.Queue, e.Silent));
    }

    private void ApplySelectedMode()
    {
        // Indexes 0 to 6 map in order to the first through seventh mode; for example, index 3
        // calls SelectFourthMode. Index -1 (nothing selected) and anything above 6 fall to default
        // and do nothing.
        switch (ModeComboBox.SelectedIndex)
        {
            case 0:
                this.viewModel.SelectFirstMode();
                break;
            case 1:
                this.viewModel.SelectSecondMode();
                break;
            case 2:
                this.viewModel.SelectThirdMode();
                break;
            case 3:
                this.viewModel.SelectFourthMode();
                break;
            case 4:
                this.viewModel.SelectFifthMode();
                break;
            case 5:
                this.viewModel.SelectSixthMode();
                break;
            case 6:
                this.viewModel.SelectSeventhMode();
                break;
            default:
                break;
        }
    }

    private void ModeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(this.ApplySelectedMode);
    }
}
