namespace App.Views
{
	/// <summary>
	/// Formats the values that the MCP windows show.
	/// </summary>
	public static class gm
	{
		/// <summary>
		/// A whole number as the three digits of an MCP window (5 shows as 005); other text as it
		/// is.
		/// </summary>
		public static string fsw(string text)
		{
			return int.TryParse(text, out int number) && number >= 0 ? number.ToString("000") : text;
		}
	}
}
