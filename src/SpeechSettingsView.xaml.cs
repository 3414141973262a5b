#pragma warning disable 1591

namespace App.Views {
    
    
    /// <summary>
    /// SpeechSettingsView
    /// </summary>
    public sealed partial class SpeechSettingsView : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 169
        private bool isReady;
        #pragma warning restore 169
        
        public SpeechSettingsView() {
            this.InitializeComponent();
            foreach (var voice in ErrorReporter.Voice.GetInstalledVoices()) {
                VoiceComboBox.Items.Add(voice.VoiceInfo.Name); 
            }
            if (string.IsNullOrEmpty(obvanex.Properties.Settings.Default.SapiVoice)) {
                VoiceComboBox.SelectedIndex = 0; 
            }
        }
        
        private void OnRateChanged(object sender, global::System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            if (isReady) {
                ErrorReporter.Voice.SpeakAsyncCancelAll(); 
                ErrorReporter.Voice.Rate = (int)e.NewValue; 
                if (e.NewValue > e.OldValue) { 
                    ErrorReporter.Voice.SpeakAsync(global::App.Views.StringLookup.elq(1164213753)); 
                } else { 
                    ErrorReporter.Voice.SpeakAsync(global::App.Views.StringLookup.elq(1164213636)); 
                } 
            }
        }
        
        private async void OnLoaded(object sender, global::System.Windows.RoutedEventArgs e) {
            isReady = true; 
        }
        
        private void OnVoiceChanged(object sender, global::System.Windows.Controls.SelectionChangedEventArgs e) {
            if (isReady) {
                ErrorReporter.Voice.SelectVoice(VoiceComboBox.SelectedItem.ToString()); 
                Dialogs.ShowNotice($"{(global::App.Views.StringLookup.elq(1164213651))}{VoiceComboBox.SelectedItem}", true, false); 
            }
        }
    }
}

#pragma warning restore 1591
