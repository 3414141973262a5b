using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class AircraftPanelType02 : UserControl
	{
		/// <summary>
		/// The home page that the main shell shows; it has no content or handlers.
		/// </summary>
		public AircraftPanelType02()
		{
			InitializeComponent();
		}
	}
}
