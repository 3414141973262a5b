namespace App.Views
{
	/// <summary>
	/// The mode that SettingsService.GetReaderMode gives; LauncherApp and SpeechWindow read it.
	/// </summary>
	public enum ReaderMode
	{
		Speech,
		Braille,
		Throttle1
	}
}
