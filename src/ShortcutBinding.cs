namespace App.Views
{
	/// <summary>
	/// A global hotkey: the command it runs and its keys (null while unassigned).
	/// </summary>
	public sealed class ShortcutBinding
	{
		private string keys;

		public ShortcutBinding(string name)
		{
			Name = name;
		}

		public string Name { get; }

		/// <summary>
		/// The keys, Key names joined by '+', e.g. "LeftCtrl+LeftShift+F1"; a change is kept at once.
		/// </summary>
		public string Keys
		{
			get { return keys; }
			set
			{
				keys = value;
				ShortcutService.Store();
			}
		}

		internal void Load(string keys)
		{
			this.keys = keys;
		}
	}
}
