/*
 * Builds the display settings view: it registers two text boxes with InputHelper, selects the key
 * layout entry from the saved setting, and fills the font family and font size lists. Changing the
 * layout selection writes the matching string back to the settings, with index 0 mapped to
 * "Default" and index 1 to the other layout name.
 */
using System.Windows.Controls;
using System.Windows.Media;
using obvanex.Properties;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for PMDGSettingsControl.xaml
    /// </summary>
    public sealed partial class DisplaySettingsView
    {
        public DisplaySettingsView()
        {
            InitializeComponent();
            
            InputHelper.Register(CustomTextBox);
            InputHelper.Register(FontPreviewText);
            
            // Any saved value other than exactly "Default" selects index 1.
            if (Settings.Default.PMDGCDUKeyLayout == "Default")
            {
                KeyLayoutBox.SelectedIndex = 0;
            }
            else
            {
                KeyLayoutBox.SelectedIndex = 1;
            }
            
            foreach (FontFamily i in Fonts.SystemFontFamilies)
            {
                FontFamilyBox.Items.Add(i.Source);
            }

            // Sizes run 8, 10, ... 72 in steps of 2, which gives 33 entries.
            for (double i = 8; i <= 72; i += 2)
            {
                FontSizeBox.Items.Add(i);
            }
        }

        private void OnKeyLayoutChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any other index, such as -1 when nothing is selected, leaves the setting unchanged.
            switch (KeyLayoutBox.SelectedIndex)
            {
                case 0:
                    {
                        Settings.Default.PMDGCDUKeyLayout = "Default";
                        break;
                    }
                case 1:
                    {
                        Settings.Default.PMDGCDUKeyLayout = "Honeycomb";
                        break;
                    }
            }
        }
    }
}
