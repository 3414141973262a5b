/*
 * A view with no logic beyond loading its markup in the constructor.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class HelpView2 : UserControl
    {
        public HelpView2()
        {
            this.InitializeComponent();
        }
    }
}
