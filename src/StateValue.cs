namespace App.Views
{
	/// <summary>
	/// A state that views show: Key is the chosen item where the state is a choice, and Value the
	/// stored text. A state shown as a toggle is on while Value holds its on text.
	/// </summary>
	public sealed class StateValue
	{
		public static readonly string On = StringLookup.elq(1164365845);

		public static readonly string Off = StringLookup.elq(1164365835);

		public readonly string OnValue;

		public readonly string OffValue;

		public int Key;

		public string Value;

		public StateValue(string onValue = null, string offValue = null)
		{
			OnValue = onValue ?? On;
			OffValue = offValue ?? Off;
			Value = OffValue;
		}

		public bool IsOn => Value == OnValue;

		/// <summary>
		/// Stores the on or off text.
		/// </summary>
		public void Switch(bool on)
		{
			Value = on ? OnValue : OffValue;
		}
	}
}
