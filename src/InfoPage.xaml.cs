/*
 * Information page: it registers its notes box with the shared input helper and opens two fixed
 * project addresses through DataGridHelper.OpenLink.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views;

public partial class InfoPage : UserControl
{
    public InfoPage()
    {
        InitializeComponent();
        // Registration happens after InitializeComponent, because NotesTextBox does not exist
        // before then.
        InputHelper.Register(NotesTextBox);
    }

    private void OnProjectLinkClick(object sender, RoutedEventArgs e)
    {
        DataGridHelper.OpenLink("https://code.example/obvanex");
    }

    private void OnLicenseLinkClick(object sender, RoutedEventArgs e)
    {
        DataGridHelper.OpenLink("https://code.example/obvanex/-/blob/main/LICENSE");
    }
}
