namespace App.Views
{
	/// <summary>
	/// One entry of the settings service, found by its name or its number.
	/// </summary>
	public class SettingRecord
	{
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

		/// <summary>
		/// The names of the records of the hotkey page's primary and secondary key.
		/// </summary>
		public const string lll11i1l1I = SettingKeys.PrimaryKey;

		public const string lll1i1l1Ii = SettingKeys.SecondaryKey;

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
		public readonly StateValue yit;

		public ActiveProfile(string name, long id = 0, string onValue = null, string offValue = null)
			: base(name, id)
		{
			yit = new StateValue(onValue, offValue);
		}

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
}
