/*
 * Empty user control whose constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class PlaceholderPanel2 : UserControl
    {
        public PlaceholderPanel2()
        {
            InitializeComponent();
        }
    }
}
