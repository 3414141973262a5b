/*
 * Code-behind for a user control whose only code loads its markup-defined content.
 */
namespace App.Views;
using System.Windows.Controls;

public sealed partial class InfoPage2 : UserControl
{
  #region Constructor
  //------------------------------------------------------------------------------------------
  // main constructor
  //------------------------------------------------------------------------------------------

  public InfoPage2()
  {
    // Builds the controls declared in the page's markup before the page is used.
    this.InitializeComponent();
  } // InfoPage2()
  #endregion // Constructor
} // InfoPage2 class
