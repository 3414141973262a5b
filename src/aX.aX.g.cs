#pragma warning disable 1591

namespace App.Views {
    
    
    /// <summary>
    /// PlayerControlsView
    /// </summary>
    public sealed class PlayerControlsView : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Primitives.ToggleButton FirstToggleButton;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Primitives.ToggleButton SecondToggleButton;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Primitives.ToggleButton ThirdToggleButton;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Primitives.ToggleButton FourthToggleButton;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Primitives.ToggleButton FifthToggleButton;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Button ActionButton;
        #pragma warning restore 169
        
        #pragma warning disable 169
        private ChannelViewModel viewModel;
        #pragma warning restore 169
        #pragma warning disable 169
        private bool contentLoaded;
        #pragma warning restore 169
        
        public PlayerControlsView() {
            this.InitializeComponent();
        }
        
        private async void OnLoaded(object sender, global::System.Windows.RoutedEventArgs e) {
            if ((ServiceLocator.GetAircraftData() as ChannelViewModel) is ChannelViewModel model) {
            viewModel = model;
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
                FifthToggleButton.IsChecked = e.Value == global::App.Views.StringLookup.elq(1164372934);
            });
        }
        
        private void OnThirdTextChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                FourthToggleButton.Content = global::App.Views.StringLookup.elq(1164225643) + e.Value;
            });
        }
        
        private void OnSecondStateChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                FifthToggleButton.IsChecked = e.Value == global::App.Views.StringLookup.elq(1164372934);
            });
        }
        
        private void OnSecondTextChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                FourthToggleButton.Content = global::App.Views.StringLookup.elq(1164225643) + e.Value;
            });
        }
        
        private void OnFirstStateChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                FifthToggleButton.IsChecked = e.Value == global::App.Views.StringLookup.elq(1164372934);
            });
        }
        
        private void OnFirstTextChanged(object sender, SelectionEventArgs e) {
            Dispatcher.InvokeAsync(() => {
                FourthToggleButton.Content = global::App.Views.StringLookup.elq(1164225643) + e.Value;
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "9.0.3.0")]
        public void InitializeComponent() {
            if (contentLoaded) {
                return;
            }
            contentLoaded = true;
            global::System.Uri resourceLocater = new System.Uri(global::App.Views.StringLookup.elq(1164225575), global::System.UriKind.Relative);
            
            global::System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        private void SubscribeToViewModel() {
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "9.0.3.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            ((global::App.Views.PlayerControlsView)(target)).Loaded += new System.Windows.RoutedEventHandler(this.OnLoaded);
            return;
            case 2:
            this.FirstToggleButton = ((System.Windows.Controls.Primitives.ToggleButton)(target));
            this.FirstToggleButton.Click += new System.Windows.RoutedEventHandler(this.OnFirstToggleClick);
            return;
            case 3:
            this.SecondToggleButton = ((System.Windows.Controls.Primitives.ToggleButton)(target));
            this.SecondToggleButton.Click += new System.Windows.RoutedEventHandler(this.OnSecondToggleClick);
            return;
            case 4:
            this.ThirdToggleButton = ((System.Windows.Controls.Primitives.ToggleButton)(target));
            this.ThirdToggleButton.Click += new System.Windows.RoutedEventHandler(this.OnThirdToggleClick);
            return;
            case 5:
            this.FourthToggleButton = ((System.Windows.Controls.Primitives.ToggleButton)(target));
            this.FourthToggleButton.Click += new System.Windows.RoutedEventHandler(this.OnFourthToggleClick);
            return;
            case 6:
            this.FifthToggleButton = ((System.Windows.Controls.Primitives.ToggleButton)(target));
            this.FifthToggleButton.Click += new System.Windows.RoutedEventHandler(this.OnFifthToggleClick);
            return;
            case 7:
            this.ActionButton = ((System.Windows.Controls.Button)(target));
            this.ActionButton.Click += new System.Windows.RoutedEventHandler(this.OnActionClick);
            return;
            }
            this.contentLoaded = true;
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
            FifthToggleButton.IsChecked = viewModel.xxy.Value != global::App.Views.StringLookup.elq(1164372934); 
        }
        
        private void ToggleFourth() {
            viewModel.yvz(); 
            FourthToggleButton.Content = global::App.Views.StringLookup.elq(1164225643) + viewModel.xxs.Value; 
        }
    }
}

#pragma warning restore 1591
