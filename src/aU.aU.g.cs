#pragma warning disable 1591

namespace App.Views {
    
    
    /// <summary>
    /// MainTabView
    /// </summary>
    public sealed class MainTabView : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.TabControl MainTabControl;
        #pragma warning restore 169
        
        #pragma warning disable 169
        private bool contentLoaded;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.TabItem FirstTabItem;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.UserControl FirstTabContent;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.TabItem SecondTabItem;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.UserControl SecondTabContent;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.TabItem ThirdTabItem;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.UserControl ThirdTabContent;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.TabItem FourthTabItem;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.UserControl FourthTabContent;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.TabItem FifthTabItem;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.UserControl FifthTabContent;
        #pragma warning restore 169
        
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
            FourthTabContent.Content = new global::App.Views.CommandPanelView(); 
            FifthTabContent.Content = new global::App.Views.MainPage(); 
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "9.0.3.0")]
        public void InitializeComponent() {
            if (contentLoaded) {
                return;
            }
            contentLoaded = true;
            global::System.Uri resourceLocater = new System.Uri(global::App.Views.StringLookup.elq(1164206021), global::System.UriKind.Relative);
            
            global::System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "9.0.3.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            ((global::App.Views.MainTabView)(target)).Loaded += new System.Windows.RoutedEventHandler(this.OnLoaded);
            return;
            case 2:
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.OnFirstTabExecuted);
            return;
            case 3:
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.OnSecondTabExecuted);
            return;
            case 4:
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.OnThirdTabExecuted);
            return;
            case 5:
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.OnFourthTabExecuted);
            return;
            case 6:
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.OnFifthTabExecuted);
            return;
            case 7:
            this.MainTabControl = ((System.Windows.Controls.TabControl)(target));
            return;
            case 8:
            this.FirstTabItem = ((System.Windows.Controls.TabItem)(target));
            return;
            case 9:
            this.FirstTabContent = ((System.Windows.Controls.UserControl)(target));
            return;
            case 10:
            this.SecondTabItem = ((System.Windows.Controls.TabItem)(target));
            return;
            case 11:
            this.SecondTabContent = ((System.Windows.Controls.UserControl)(target));
            return;
            case 12:
            this.ThirdTabItem = ((System.Windows.Controls.TabItem)(target));
            return;
            case 13:
            this.ThirdTabContent = ((System.Windows.Controls.UserControl)(target));
            return;
            case 14:
            this.FourthTabItem = ((System.Windows.Controls.TabItem)(target));
            return;
            case 15:
            this.FourthTabContent = ((System.Windows.Controls.UserControl)(target));
            return;
            case 16:
            this.FifthTabItem = ((System.Windows.Controls.TabItem)(target));
            return;
            case 17:
            this.FifthTabContent = ((System.Windows.Controls.UserControl)(target));
            return;
            }
            this.contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
