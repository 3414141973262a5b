/*
 * Page whose code-behind only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace App.Views;

public partial class StubPageThree : UserControl
{
    public StubPageThree()
    {
        InitializeComponent();
    }
}
