using System.Windows.Controls;
namespace App.Views
{
	/// <summary>
	/// Interaction logic for SpacerView.xaml
	/// </summary>
	public sealed partial class SpacerView : UserControl
	{
		/// <summary>
		/// Loads its empty XAML and has no other behaviour.
		/// </summary>
		public SpacerView()
		{
			InitializeComponent();
		}
	}
}
