namespace App.Views
{
	/// <summary>
	/// One entry of the settings service, found by its name or its number.
	/// </summary>
	public class SettingRecord
	{
		/// <summary>
		/// Names that hold the stored text of a record shown as a toggle: off and on.
		/// </summary>
		public static readonly string Off = StringLookup.elq(1164365835);

		public static readonly string On = StringLookup.elq(1164365845);

		public readonly string Name;

		private readonly long id;

		/// <summary>
		/// The object that the record stands for, where a page picks a record by its type.
		/// </summary>
		public object l1ll1I1l11;

		/// <summary>
		/// False while the record is not offered.
		/// </summary>
		public bool yda = true;

		public SettingRecord(string name, long id = 0)
		{
			Name = name;
			this.id = id;
		}

		public long GetId()
		{
			return id;
		}
	}

	/// <summary>
	/// A setting with a state: yit.Key is the chosen item and yit.Value the stored text.
	/// </summary>
	public class ActiveProfile : SettingRecord
	{
		public readonly SettingValue yit = new SettingValue();

		/// <summary>
		/// The stored text that shows the toggle of this record as checked.
		/// </summary>
		public readonly string OnValue;

		public readonly string OffValue;

		public ActiveProfile(string name, long id = 0, string onValue = null, string offValue = null)
			: base(name, id)
		{
			OnValue = onValue ?? On;
			OffValue = offValue ?? Off;
			yit.Value = OffValue;
		}

		public bool IsOn => yit.Value == OnValue;

		public string zhg()
		{
			return yit.Value;
		}

		public string dbh()
		{
			return yit.Value;
		}

		public override string ToString()
		{
			return yit.Value;
		}
	}

	/// <summary>
	/// The state of an <see cref="ActiveProfile"/>.
	/// </summary>
	public sealed class SettingValue
	{
		public int Key;

		public string Value;
	}
}
