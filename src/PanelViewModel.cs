using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft of the panel, MCP and CDU views; it has every state of the channel model too.
	/// </summary>
	public class PanelViewModel : ChannelViewModel
	{
		// SearchPage
		public EventHandler<SearchResultArgs> SearchResultChanged;

		public EventHandler<ValueChangedEventArgs> ModeChanged;

		public EventHandler<ValueChangedEventArgs> SettingsChanged;

		public EventHandler<ValueChangedEventArgs> StatusChanged;

		public readonly StateValue Settings = new StateValue();

		public readonly StateValue Mode = new StateValue();

		public readonly StateValue Status = new StateValue();

		private string searchText = string.Empty;

		/// <summary>
		/// Takes the text to search for; a blank text is refused with a FormatException.
		/// </summary>
		public void SetSearchText(string text)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				throw new FormatException();
			}
			searchText = text;
			SearchResultChanged?.Invoke(this, new SearchResultArgs(searchText));
		}

		public string GetSearchText()
		{
			return searchText;
		}

		public void SetFirstMode()
		{
			Choose(Mode, 0, ModeChanged);
		}

		public void SetSecondMode()
		{
			Choose(Mode, 1, ModeChanged);
		}

		public void SetThirdMode()
		{
			Choose(Mode, 2, ModeChanged);
		}

		public void SetFourthMode()
		{
			Choose(Mode, 3, ModeChanged);
		}

		public void SetFifthMode()
		{
			Choose(Mode, 4, ModeChanged);
		}

		public void ToggleFirst()
		{
			Flip(Settings, SettingsChanged);
		}

		public void ToggleSecond()
		{
			Flip(Status, StatusChanged);
		}

		// Push buttons: no view shows a state for them.
		public void RunThirdAction()
		{
		}

		public void RunFourthAction()
		{
		}
	}
}
