namespace App.Views
{
	/// <summary>
	/// Stand-in for the program's hidden-string table. The real table is not part of this source,
	/// so nothing is decoded and no text is held here: each lookup returns a marker made from its
	/// number, the same marker for the same number, so that names compared or stored by the
	/// program still meet.
	/// </summary>
	public static class StringLookup
	{
		public static string elq(int id)
		{
			return "[" + id + "]";
		}
	}
}
