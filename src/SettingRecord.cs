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
		public object Marker;

		/// <summary>
		/// False while the record is not offered.
		/// </summary>
		public bool Offered = true;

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
