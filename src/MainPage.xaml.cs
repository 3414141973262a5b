/*
 * Shows the panel view model's Path in a text box and forwards two button clicks to the view
 * model. Every UI update and action is queued on the page's Dispatcher. The view model is fetched
 * on load, and a subscription is queued only when it is a PanelViewModel.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views;

public partial class MainPage : UserControl
{
    private PanelViewModel viewModel;

    public MainPage()
    {
        InitializeComponent();
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // If the service is not a PanelViewModel, viewModel stays null and nothing is subscribed.
        if (ServiceLocator.GetAircraftData() is PanelViewModel panelViewModel)
        {
            viewModel = panelViewModel;
        }
        else
        {
            return;
        }
        Dispatcher.InvokeAsync(SubscribeToViewModel);
    }

    /// <summary>
    /// The event may be raised from any thread. The new value is captured in a ClickContext and
    /// applied to the text box through the Dispatcher.
    /// </summary>
    private async void OnPathChanged(object sender, ValueChangedEventArgs e)
    {
        ClickContext context = new ClickContext();
        context.Page = this;
        context.Args = e;
        Dispatcher.InvokeAsync(context.Apply);
    }

    private void OnFirstButtonClick(object sender, RoutedEventArgs e)
    {
        Dispatcher.InvokeAsync(RunFirstAction);
    }

    private void OnSecondButtonClick(object sender, RoutedEventArgs e)
    {
        Dispatcher.InvokeAsync(RunSecondAction);
    }

    private void SubscribeToViewModel()
    {
        // Removing the handler before adding it keeps exactly one subscription when Loaded fires
        // more than once.
        viewModel.PathChanged -= OnPathChanged;
        viewModel.PathChanged += OnPathChanged;
        // Raising the event once with the current Path fills the text box immediately instead of
        // waiting for the next change.
        viewModel.PathChanged?.Invoke(this, new ValueChangedEventArgs(viewModel.Path));
    }

    private void RunFirstAction()
    {
        viewModel.RunFirstAction();
    }

    private void RunSecondAction()
    {
        viewModel.RunSecondAction();
    }

    private sealed partial class ClickContext
    {
        public MainPage Page;

        public ValueChangedEventArgs Args;

        public void Apply()
        {
            // Runs on the Dispatcher thread, which is the thread allowed to touch the page's
            // controls.
            Page.PathTextBox.Text = Args.Value;
        }
    }
}
