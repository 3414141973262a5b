#pragma warning disable 1591

namespace App.Views {
    
    
    /// <summary>
    /// PlayerControlsView
    /// </summary>
    public sealed partial class PlayerControlsView : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 169
        private ChannelViewModel viewModel;
        #pragma warning restore 169
        
        public PlayerControlsView() {
            this.InitializeComponent();
        }
        
        private async void OnLoaded(object sender, global::System.Windows.RoutedEventArgs e) {
            if ((ServiceLocator.GetAircraftData() as ChannelViewModel) is ChannelViewModel model) {
            viewModel = model;
             }
            else {
            return;
            }
            await this.Dispatcher.InvokeAsync(this.SubscribeToViewModel); 
        }
        
        private void OnFourthTextChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                FourthToggleButton.Content = global::App.Views.StringLookup.elq(1164225643) + e.Value;
            });
        }
        
        private void OnFourthStateChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                FifthToggleButton.IsChecked = e.Value == global::App.Views.StringLookup.elq(1164372934);
            });
        }
        
        private void OnThirdStateChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                ThirdToggleButton.IsChecked = e.Value == global::App.Views.StringLookup.elq(1164372934);
            });
        }
        
        private void OnThirdTextChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                ThirdToggleButton.Content = global::App.Views.StringLookup.elq(1164225643) + e.Value;
            });
        }
        
        private void OnSecondStateChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                SecondToggleButton.IsChecked = e.Value == global::App.Views.StringLookup.elq(1164372934);
            });
        }
        
        private void OnSecondTextChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                SecondToggleButton.Content = global::App.Views.StringLookup.elq(1164225643) + e.Value;
            });
        }
        
        private void OnFirstStateChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                FirstToggleButton.IsChecked = e.Value == global::App.Views.StringLookup.elq(1164372934);
            });
        }
        
        private void OnFirstTextChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                FirstToggleButton.Content = global::App.Views.StringLookup.elq(1164225643) + e.Value;
            });
        }
        
        private void OnFirstToggleClick(object sender, global::System.Windows.RoutedEventArgs e) {
            Dispatcher.InvokeAsync(ToggleFirst);
        }
        
        private void OnSecondToggleClick(object sender, global::System.Windows.RoutedEventArgs e) {
            Dispatcher.InvokeAsync(ToggleSecond);
        }
        
        private void OnThirdToggleClick(object sender, global::System.Windows.RoutedEventArgs e) {
            Dispatcher.InvokeAsync(ToggleThird);
        }
        
        private void OnActionClick(object sender, global::System.Windows.RoutedEventArgs e) {
            Dispatcher.InvokeAsync(RunAction);
        }
        
        private void OnFifthToggleClick(object sender, global::System.Windows.RoutedEventArgs e) {
            Dispatcher.InvokeAsync(ToggleFifth);
        }
        
        private void OnFourthToggleClick(object sender, global::System.Windows.RoutedEventArgs e) {
            Dispatcher.InvokeAsync(ToggleFourth);
        }
        
        private void SubscribeToViewModel() {
            viewModel.jaf -= OnFirstStateChanged;
            viewModel.jai -= OnFirstTextChanged;
            viewModel.jag -= OnSecondStateChanged;
            viewModel.jaj -= OnSecondTextChanged;
            viewModel.jah -= OnThirdStateChanged;
            viewModel.jak -= OnThirdTextChanged;
            viewModel.jar -= OnFourthStateChanged;
            viewModel.jal -= OnFourthTextChanged;
            viewModel.jaf += OnFirstStateChanged;
            viewModel.jai += OnFirstTextChanged;
            viewModel.jag += OnSecondStateChanged;
            viewModel.jaj += OnSecondTextChanged;
            viewModel.jah += OnThirdStateChanged;
            viewModel.jak += OnThirdTextChanged;
            viewModel.jar += OnFourthStateChanged;
            viewModel.jal += OnFourthTextChanged;
            viewModel.jaf?.Invoke(this, new SelectionEventArgs(viewModel.xxm));
            viewModel.jai.Invoke(this, new SelectionEventArgs(viewModel.xxp));
            viewModel.jag?.Invoke(this, new SelectionEventArgs(viewModel.xxn));
            viewModel.jaj.Invoke(this, new SelectionEventArgs(viewModel.xxq));
            viewModel.jah?.Invoke(this, new SelectionEventArgs(viewModel.xxo));
            viewModel.jak.Invoke(this, new SelectionEventArgs(viewModel.xxr));
            viewModel.jar?.Invoke(this, new SelectionEventArgs(viewModel.xxy));
            viewModel.jal?.Invoke(this, new SelectionEventArgs(viewModel.xxs));
        }
        
        private void ToggleFirst() {
             viewModel.yvx(); 
        }
        
        private void ToggleSecond() {
             viewModel.yvy(); 
        }
        
        private void ToggleThird() {
             viewModel.ywc(); 
        }
        
        private void RunAction() {
             viewModel.ywa(); 
        }
        
        private void ToggleFifth() {
            viewModel.ywd(); 
            FifthToggleButton.IsChecked = viewModel.xxy.Value == global::App.Views.StringLookup.elq(1164372934); 
        }
        
        private void ToggleFourth() {
            viewModel.yvz(); 
            FourthToggleButton.Content = global::App.Views.StringLookup.elq(1164225643) + viewModel.xxs.Value; 
        }
    }
}

#pragma warning restore 1591
