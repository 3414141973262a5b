using System.Windows.Controls;

namespace App.Views
{
	/// <summary>
	/// A page of TreeNavigationView's tree of which src holds nothing else; it is empty.
	/// </summary>
	public sealed class AircraftSelectorControl : UserControl
	{
	}
}
