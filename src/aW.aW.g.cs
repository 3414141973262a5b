#pragma warning disable 1591

namespace App.Views {
    
    
    /// <summary>
    /// SpeechSettingsView
    /// </summary>
    public sealed class SpeechSettingsView : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Label RateTitleLabel;
        #pragma warning restore 169
        
        #pragma warning disable 169
        private bool isReady;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Label RateValueLabel;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Slider RateSlider;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.Label VoiceTitleLabel;
        #pragma warning restore 169
        
        #pragma warning disable 169
        internal global::System.Windows.Controls.ComboBox VoiceComboBox;
        #pragma warning restore 169
        
        #pragma warning disable 169
        private bool contentLoaded;
        #pragma warning restore 169
        
        public SpeechSettingsView() {
            this.InitializeComponent();
            foreach (var voice in ErrorReporter.xsz.GetInstalledVoices()) {
                VoiceComboBox.Items.Add(voice.VoiceInfo.Name); 
            }
            if (string.IsNullOrEmpty(obvanex.Properties.Settings.Default.SapiVoice)) {
                VoiceComboBox.SelectedIndex = 0; 
            }
        }
        
        private void OnRateChanged(object sender, global::System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            if (isReady) {
                ErrorReporter.xsz.SpeakAsyncCancelAll(); 
                ErrorReporter.xsz.Rate = (int)e.NewValue; 
                if (e.NewValue > e.OldValue) { 
                    ErrorReporter.xsz.SpeakAsync(global::App.Views.StringLookup.elq(1164213753)); 
                } else { 
                    ErrorReporter.xsz.SpeakAsync(global::App.Views.StringLookup.elq(1164213636)); 
                } 
            }
        }
        
        private async void OnLoaded(object sender, global::System.Windows.RoutedEventArgs e) {
            isReady = true; 
        }
        
        private void OnVoiceChanged(object sender, global::System.Windows.Controls.SelectionChangedEventArgs e) {
            if (isReady) {
                ErrorReporter.xsz.SelectVoice(VoiceComboBox.SelectedItem.ToString()); 
                Dialogs.ShowNotice($"{(global::App.Views.StringLookup.elq(1164213651))}{VoiceComboBox.SelectedItem}", true, false); 
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "9.0.3.0")]
        public void InitializeComponent() {
            if (contentLoaded) {
                return;
            }
            contentLoaded = true;
            global::System.Uri resourceLocater = new System.Uri(global::App.Views.StringLookup.elq(1164213673), global::System.UriKind.Relative);
            
            global::System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "9.0.3.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            ((global::App.Views.SpeechSettingsView)(target)).Loaded += new System.Windows.RoutedEventHandler(this.OnLoaded);
            return;
            case 2:
            this.RateTitleLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 3:
            this.RateValueLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 4:
            this.RateSlider = ((System.Windows.Controls.Slider)(target));
            this.RateSlider.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.OnRateChanged);
            return;
            case 5:
            this.VoiceTitleLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 6:
            this.VoiceComboBox = ((System.Windows.Controls.ComboBox)(target));
            this.VoiceComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnVoiceChanged);
            return;
            }
            this.contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
