/*
 * Holds only the content built by InitializeComponent, with no behaviour of its own.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class PlaceholderView4 : UserControl
{
    public PlaceholderView4()
    {
        InitializeComponent();
    }
}
