/*
 * Code-behind whose only work is loading the control's XAML in its constructor.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class EmptyView : UserControl
    {
        public EmptyView()
        {
            InitializeComponent();
        }
    }
}
