using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class ListEditorView : UserControl
	{
		public ListEditorView()
		{
			InitializeComponent();
		}

		private async void OnLoaded(object n, RoutedEventArgs p)
		{
			((ItemsControl)itemListBox).ItemsSource = Dialogs.dym.njc();
			// Queued, so focus is requested after the load handler finishes.
			base.Dispatcher.InvokeAsync(FocusList);
			Window window = Window.GetWindow(this);
			if (window != null)
			{
				window.Title = StringLookup.elq(1164186583);
			}
		}

		private void OnItemSelectionChanged(object n, SelectionChangedEventArgs p)
		{
			// Uses only the first added item, and only if it is a string. A cleared selection
			// keeps the text.
			if (p.AddedItems.Count > 0 && p.AddedItems[0] is string text)
			{
				selectedTextBox.Text = text;
			}
		}

		private bool FocusList()
		{
			return ((UIElement)itemListBox).Focus();
		}
	}
}
