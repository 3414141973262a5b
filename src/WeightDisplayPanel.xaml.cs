namespace App.Views
{
  using System;
  using System.Timers;
  using System.Windows;
  using System.Windows.Controls;
  using FSUIPC;
  using Timer = System.Timers.Timer;
  
  /// <summary>
  ///   Interaction logic for WeightDisplayPanel.xaml
  /// </summary>
  public sealed partial class WeightDisplayPanel : UserControl
  {
    private Timer refreshTimer;
    private ChannelViewModel viewModel;
    
    public WeightDisplayPanel()
    {
      this.InitializeComponent();
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
      // Only a ChannelViewModel is kept; any other result leaves viewModel unchanged.
      ChannelViewModel model = ServiceLocator.GetAircraftData() as ChannelViewModel;
      if (model != null)
        this.viewModel = model;
      Window window = Window.GetWindow((DependencyObject) this);
      if (window != null)
        window.Title = StringLookup.elq(1164354298);
      // Elapsed fires on a thread-pool thread every 30 ms and repeats until stopped.
      this.refreshTimer = new Timer() { Interval = 30.0 };
      ElapsedEventHandler elapsedEventHandler = new ElapsedEventHandler(this.OnElapsed);
      this.refreshTimer.Elapsed += elapsedEventHandler;
      this.refreshTimer.Start();
      this.FirstBox.Focus();
    }

    private async void OnUnloaded(object sender, RoutedEventArgs e)
    {
      this.refreshTimer.Stop();
    }

    private async void OnElapsed(object sender, ElapsedEventArgs e)
    {
      // InvokeAsync queues the update on the UI thread and returns without waiting.
      this.Dispatcher.InvokeAsync(new Action(this.UpdateWeights));
    }

    private void UpdateWeights()
    {
      // Fetch current payload data from the simulator before the station weights are read.
      FSUIPCConnection.PayloadServices.RefreshData();
      // Only this exact string selects pounds; any other value shows kilograms.
      if (this.viewModel.yhy.Value == StringLookup.elq(1164363040))
      {
        // Truncate drops the fraction, so 152.9 shows as 152. Needs four stations; index 3 fills
        // FourthBox, which sits above ThirdBox.
        this.FirstBox.Text = Math.Truncate(((AircraftData) this.viewModel).GetFlightData()[0].WeightLbs).ToString();
        this.SecondBox.Text = Math.Truncate(((AircraftData) this.viewModel).GetFlightData()[1].WeightLbs).ToString();
        this.ThirdBox.Text = Math.Truncate(((AircraftData) this.viewModel).GetFlightData()[2].WeightLbs).ToString();
        this.FourthBox.Text = Math.Truncate(((AircraftData) this.viewModel).GetFlightData()[3].WeightLbs).ToString();
      }
      else
      {
        this.FirstBox.Text = Math.Truncate(((AircraftData) this.viewModel).GetFlightData()[0].WeightKgs).ToString();
        this.SecondBox.Text = Math.Truncate(((AircraftData) this.viewModel).GetFlightData()[1].WeightKgs).ToString();
        this.ThirdBox.Text = Math.Truncate(((AircraftData) this.viewModel).GetFlightData()[2].WeightKgs).ToString();
        this.FourthBox.Text = Math.Truncate(((AircraftData) this.viewModel).GetFlightData()[3].WeightKgs).ToString();
      }
    }
  }
}
