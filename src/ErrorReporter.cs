using System.Speech.Synthesis;

namespace App.Views
{
	/// <summary>
	/// The program's own voice, for the voice and rate settings.
	/// </summary>
	public static class ErrorReporter
	{
		public static readonly SpeechSynthesizer Voice = new SpeechSynthesizer();
	}
}
