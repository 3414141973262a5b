/*
 * Only loads its markup in the constructor; there is no other behaviour.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class InfoView4 : UserControl
    {
        public InfoView4()
        {
            this.InitializeComponent();
        }
    }
}
