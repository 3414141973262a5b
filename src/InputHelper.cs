using System.Windows.Controls;

namespace App.Views
{
	/// <summary>
	/// Text box behaviour shared by the pages.
	/// </summary>
	public static class InputHelper
	{
		/// <summary>
		/// Selects the box's text whenever it gets keyboard focus, so typing replaces it.
		/// </summary>
		public static void Register(TextBox box)
		{
			// Deferred until the focus change is over, so the click that gave focus keeps the selection.
			box.GotKeyboardFocus += (sender, e) => box.Dispatcher.InvokeAsync(box.SelectAll);
		}
	}
}
