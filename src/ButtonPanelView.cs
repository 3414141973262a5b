/*
 * Forwards six button clicks to matching commands on the shared ChannelViewModel. OnLoaded gets
 * the view model from ServiceLocator, and each click queues a small Run method on the dispatcher
 * that calls one command. Nothing flows back to the panel.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views;

public sealed partial class ButtonPanelView : UserControl
{
    /// <summary>
    /// Assigned in OnLoaded when ServiceLocator returns a ChannelViewModel. This panel only sends commands
    /// and subscribes to no view-model events.
    /// </summary>
    private ChannelViewModel viewModel;

    public ButtonPanelView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// When ServiceLocator returns anything other than a ChannelViewModel, the field keeps its
    /// previous value.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (ServiceLocator.GetAircraftData() is ChannelViewModel channelViewModel)
        {
            viewModel = channelViewModel;
        }
    }

    private void SecondButton_Click(object sender, RoutedEventArgs e)
    {
        // InvokeAsync queues the command as a separate dispatcher operation, so the click handler
        // returns before the view model does any work.
        base.Dispatcher.InvokeAsync(RunSecond);
    }

    private void FirstButton_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(RunFirst);
    }

    private void ThirdButton_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(RunThird);
    }

    private void FourthButton_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(RunFourth);
    }

    private void FifthButton_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(RunFifth);
    }

    private void SixthButton_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(RunSixth);
    }

    /// <summary>
    /// Each Run method maps one button to the view-model command with the same ordinal, for example
    /// SecondButton to RunSecondCommand.
    /// </summary>
    private void RunSecond()
    {
        viewModel.RunSecondCommand();
    }

    private void RunFirst()
    {
        viewModel.RunFirstCommand();
    }

    private void RunThird()
    {
        viewModel.RunThirdCommand();
    }

    private void RunFourth()
    {
        viewModel.RunFourthCommand();
    }

    private void RunFifth()
    {
        viewModel.RunFifthCommand();
    }

    private void RunSixth()
    {
        viewModel.RunSixthCommand();
    }
}
