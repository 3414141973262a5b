using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Logique d'interaction pour HelpView.xaml
    /// </summary>
    public sealed partial class HelpView : UserControl
    {
        /// <summary>
        /// Only loads its XAML, which holds an empty Grid.
        /// </summary>
        public HelpView()
        {
            InitializeComponent();
        }
    }
}
