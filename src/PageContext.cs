namespace App.Views
{
	/// <summary>
	/// What a shared settings page shows: the group and the item within it.
	/// </summary>
	public sealed class PageContext
	{
		public PageContext(string group, string item)
		{
			Group = group;
			Item = item;
		}

		public string Group { get; }

		public string Item { get; }
	}
}
