using System.Windows.Controls;
namespace App.Views
{
	/// <summary>
	/// Interaction logic for PlaceholderView3.xaml
	/// </summary>
	public sealed partial class PlaceholderView3 : UserControl
	{
		/// <summary>
		/// Loads its empty XAML and has no other behaviour.
		/// </summary>
		public PlaceholderView3()
		{
			InitializeComponent();
		}
	}
}
