using System.Windows.Controls;
namespace App.Views
{
	/// <summary>
	/// Interaction logic for BlankView.xaml
	/// </summary>
	public sealed partial class BlankView : UserControl
	{
		/// <summary>
		/// Loads its empty XAML and has no other behaviour.
		/// </summary>
		public BlankView()
		{
			InitializeComponent();
		}
	}
}
