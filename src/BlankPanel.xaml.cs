namespace App.Views
{
  using System.Windows.Controls;
  
  /// <summary>
  ///   Interaction logic for BlankPanel.xaml
  /// </summary>
  public sealed partial class BlankPanel : UserControl
  {
    /// <summary>
    /// Holds an empty Grid; there is no logic beyond loading the XAML.
    /// </summary>
    public BlankPanel()
    {
      this.InitializeComponent();
    }
  }
}
