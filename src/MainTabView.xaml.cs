#pragma warning disable 1591

namespace App.Views {
    
    
    /// <summary>
    /// MainTabView
    /// </summary>
    public sealed partial class MainTabView : global::System.Windows.Controls.UserControl {
        
        public static readonly global::System.Windows.Input.RoutedUICommand SelectLastTabCommand;
        
        public static readonly global::System.Windows.Input.RoutedUICommand SelectFirstTabCommand;
        
        public static readonly global::System.Windows.Input.RoutedUICommand SelectPreviousTabCommand;
        
        public static readonly global::System.Windows.Input.RoutedUICommand SelectUpTabCommand;
        
        public static readonly global::System.Windows.Input.RoutedUICommand SelectNextTabCommand;
        
        static MainTabView() {
            string lastTabText = global::App.Views.StringLookup.elq(1164205238);
            string lastTabName = global::App.Views.StringLookup.elq(1164205238);
            global::System.Type lastTabOwner = typeof(global::App.Views.MainTabView);
            global::System.Windows.Input.InputGestureCollection lastTabGestures = new global::System.Windows.Input.InputGestureCollection();
            lastTabGestures.Add(new global::System.Windows.Input.KeyGesture(global::System.Windows.Input.Key.D1, global::System.Windows.Input.ModifierKeys.Control));
            global::App.Views.MainTabView.SelectLastTabCommand = new global::System.Windows.Input.RoutedUICommand(lastTabText, lastTabName, lastTabOwner, lastTabGestures);
            
            string firstTabText = global::App.Views.StringLookup.elq(1164205136);
            string firstTabName = global::App.Views.StringLookup.elq(1164205136);
            global::System.Type firstTabOwner = typeof(global::App.Views.MainTabView);
            global::System.Windows.Input.InputGestureCollection firstTabGestures = new global::System.Windows.Input.InputGestureCollection();
            firstTabGestures.Add(new global::System.Windows.Input.KeyGesture(global::System.Windows.Input.Key.D2, global::System.Windows.Input.ModifierKeys.Control));
            global::App.Views.MainTabView.SelectFirstTabCommand = new global::System.Windows.Input.RoutedUICommand(firstTabText, firstTabName, firstTabOwner, firstTabGestures);
            
            string previousTabText = global::App.Views.StringLookup.elq(1164205160);
            string previousTabName = global::App.Views.StringLookup.elq(1164205160);
            global::System.Type previousTabOwner = typeof(global::App.Views.MainTabView);
            global::System.Windows.Input.InputGestureCollection previousTabGestures = new global::System.Windows.Input.InputGestureCollection();
            previousTabGestures.Add(new global::System.Windows.Input.KeyGesture(global::System.Windows.Input.Key.D3, global::System.Windows.Input.ModifierKeys.Control));
            global::App.Views.MainTabView.SelectPreviousTabCommand = new global::System.Windows.Input.RoutedUICommand(previousTabText, previousTabName, previousTabOwner, previousTabGestures);
            
            string upTabText = global::App.Views.StringLookup.elq(1164205062);
            string upTabName = global::App.Views.StringLookup.elq(1164205062);
            global::System.Type upTabOwner = typeof(global::App.Views.MainTabView);
            global::System.Windows.Input.InputGestureCollection upTabGestures = new global::System.Windows.Input.InputGestureCollection();
            upTabGestures.Add(new global::System.Windows.Input.KeyGesture(global::System.Windows.Input.Key.D4, global::System.Windows.Input.ModifierKeys.Control));
            global::App.Views.MainTabView.SelectUpTabCommand = new global::System.Windows.Input.RoutedUICommand(upTabText, upTabName, upTabOwner, upTabGestures);
            
            string nextTabText = global::App.Views.StringLookup.elq(1164205092);
            string nextTabName = global::App.Views.StringLookup.elq(1164205092);
            global::System.Type nextTabOwner = typeof(global::App.Views.MainTabView);
            global::System.Windows.Input.InputGestureCollection nextTabGestures = new global::System.Windows.Input.InputGestureCollection();
            nextTabGestures.Add(new global::System.Windows.Input.KeyGesture(global::System.Windows.Input.Key.D5, global::System.Windows.Input.ModifierKeys.Control));
            global::App.Views.MainTabView.SelectNextTabCommand = new global::System.Windows.Input.RoutedUICommand(nextTabText, nextTabName, nextTabOwner, nextTabGestures);
        }
        
        public MainTabView() {
            this.InitializeComponent();
        }
        
        private async void OnLoaded(object sender, global::System.Windows.RoutedEventArgs e) {
            await this.Dispatcher.InvokeAsync(this.LoadTabContents); 
        }
        
        private void OnFirstTabExecuted(object sender, global::System.Windows.Input.ExecutedRoutedEventArgs e) {
            MainTabControl.SelectedIndex = 0; 
        }
        
        private void OnSecondTabExecuted(object sender, global::System.Windows.Input.ExecutedRoutedEventArgs e) {
            MainTabControl.SelectedIndex = 1; 
        }
        
        private void OnThirdTabExecuted(object sender, global::System.Windows.Input.ExecutedRoutedEventArgs e) {
            MainTabControl.SelectedIndex = 2; 
        }
        
        private void OnFourthTabExecuted(object sender, global::System.Windows.Input.ExecutedRoutedEventArgs e) {
            MainTabControl.SelectedIndex = 3; 
        }
        
        private void OnFifthTabExecuted(object sender, global::System.Windows.Input.ExecutedRoutedEventArgs e) {
            MainTabControl.SelectedIndex = 4; 
        }
        
        private void LoadTabContents() {
            FirstTabContent.Content = new global::App.Views.ToggleActionView2(); 
            SecondTabContent.Content = new global::App.Views.ActionPanel(); 
            ThirdTabContent.Content = new global::App.Views.PanelView(); 
            FourthTabContent.Content = new global::App.Views.ActionButtonView(); 
            FifthTabContent.Content = new global::App.Views.MainPage(); 
        }
    }
}

#pragma warning restore 1591
