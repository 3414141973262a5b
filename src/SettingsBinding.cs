/*
 * A Binding whose constructors set the application settings as its source and use two-way mode, so
 * XAML can bind to a setting by its path alone.
 */
using System.Windows.Data;

namespace App.Views
{
    public sealed class SettingsBinding : Binding
    {
        public SettingsBinding()
        {
            Initialize();
        }

        public SettingsBinding(string path) : base(path)
        {
            Initialize();
        }

        private void Initialize()
        {
            Source = obvanex.Properties.Settings.Default;
            Mode = BindingMode.TwoWay;
        }
    }
}
