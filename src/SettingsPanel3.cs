/*
 * Mirrors six navigation choices in combo boxes and writes user picks back. Four are read from
 * ActiveProfile records taken from SettingsService.yqs by name, and two from simulator LVars
 * through FSUIPC. Loading starts a 300 ms DispatcherTimer whose ticks reapply all six indexes on
 * the UI thread, and unloading stops it. Each combo box change is passed to its own
 * SettingsService setter.
 */
using FSUIPC;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class SettingsPanel3 : UserControl
    {
        /// <summary>
        /// Field initializers run before the constructor: First throws if no record has the name,
        /// and as gives null for a record that is not an ActiveProfile.
        /// </summary>
        private ActiveProfile firstSetting = SettingsService.yqs().Where(MatchesPrimarySetting).First() as ActiveProfile;
        private ActiveProfile thirdSetting = SettingsService.yqs().Where(MatchesSecondarySetting).First() as ActiveProfile;
        private ActiveProfile fifthSetting = SettingsService.yqs().Where(MatchesTertiarySetting).First() as ActiveProfile;
        private ActiveProfile secondSetting = SettingsService.yqs().Where(MatchesQuaternarySetting).First() as ActiveProfile;

        public SettingsPanel3()
        {
            InitializeComponent();
        }

        private DispatcherTimer timer;

        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The timer is built once, so a repeated Loaded only restarts it instead of adding
            // another Tick handler.
            if (timer == null)
            {
                timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
                timer.Tick += Timer_Tick;
                Unloaded += (s, args) => timer.Stop();
            }
            timer.Start();
        }

        private async Task LoadSettingsAsync()
        {
            // The pool thread only blocks on Dispatcher.Invoke, so UpdateAudio still runs on the
            // UI thread.
            await Task.Run(new Action(InvokeUpdateAudio));
        }

        private async void Timer_Tick(object sender, EventArgs e)
        {
            await LoadSettingsAsync();
        }

        private void InvokeUpdateAudio()
        {
            base.Dispatcher.Invoke(new Action(UpdateAudio));
        }

        /// <summary>
        /// Setting SelectedIndex to a new value raises SelectionChanged, so a refresh that changes
        /// a box also calls its SettingsService setter.
        /// </summary>
        private void UpdateAudio()
        {
            // Key is used as a position, so a Key of 2 selects the third item.
            this.FifthComboBox.SelectedIndex = (int)fifthSetting.yit.Key;
            this.ThirdComboBox.SelectedIndex = (int)thirdSetting.yit.Key;
            this.SecondComboBox.SelectedIndex = (int)secondSetting.yit.Key;
            this.FirstComboBox.SelectedIndex = (int)firstSetting.yit.Key;
            this.FourthComboBox.SelectedIndex = (int)FSUIPCConnection.ReadLVar(StringLookup.elq(1164319629));
            this.SixthComboBox.SelectedIndex = (int)FSUIPCConnection.ReadLVar(StringLookup.elq(1164319648));
        }

        private void FirstComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) => SettingsService.fsq(FirstComboBox.SelectedIndex);

        private void SecondComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) => SettingsService.fsv(SecondComboBox.SelectedIndex);
        private void ThirdComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) => SettingsService.fsr(ThirdComboBox.SelectedIndex);
        private void FourthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) => SettingsService.fss(FourthComboBox.SelectedIndex);

        private void FifthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) => SettingsService.fst(FifthComboBox.SelectedIndex);

        private void SixthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) => SettingsService.fsu(SixthComboBox.SelectedIndex);

        /// <summary>
        /// Each picks the record of the combo box whose field it fills.
        /// </summary>
        private static bool MatchesPrimarySetting(SettingRecord record) => record.Name == SettingKeys.NavigationFirstChoice;

        /// <summary>
        /// The suffixes do not follow field order: this record feeds thirdSetting, Tertiary feeds
        /// fifthSetting and Quaternary feeds secondSetting.
        /// </summary>
        private static bool MatchesSecondarySetting(SettingRecord record) => record.Name == SettingKeys.NavigationThirdChoice;

        private static bool MatchesTertiarySetting(SettingRecord record) => record.Name == SettingKeys.NavigationFifthChoice;

        private static bool MatchesQuaternarySetting(SettingRecord record) => record.Name == SettingKeys.NavigationSecondChoice;
    }
}
