/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class EmptyViewOne : UserControl
{
    public EmptyViewOne()
    {
        InitializeComponent();
    }
}
