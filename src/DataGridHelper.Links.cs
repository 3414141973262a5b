using System.Diagnostics;

namespace App.Views
{
	public static partial class DataGridHelper
	{
		/// <summary>
		/// Opens a web link in the user's browser.
		/// </summary>
		public static void dwt(string url)
		{
			Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
		}
	}
}
