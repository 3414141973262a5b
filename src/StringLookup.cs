// Stand-in for the program's hidden-string table, which is not part of this source: nothing is
// decoded and no text is held here. Each lookup returns a marker made from its number, the same
// marker for the same number, so that names compared or stored by the program still meet. The
// number stands in single quotes, which every .NET format string takes as literal text.
namespace App.Views
{
	public static class StringLookup
	{
		public static string elq(int id)
		{
			return "'" + id + "'";
		}
	}
}
