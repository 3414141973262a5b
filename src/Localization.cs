// Stand-in for the program's resource texts, which are not part of this source. Like StringLookup
// it holds no text: a text asked for by name is a marker made from that name.
using System.Resources;

namespace App.Views.Localization
{
	public static class Strings
	{
		/// <summary>
		/// The texts found by name, such as the description of each hotkey, whose name is
		/// already a lookup's marker.
		/// </summary>
		public static ResourceManager ResourceManager { get; } = new Markers();

		public static string RingBuoy => "'" + nameof(RingBuoy) + "'";

		private sealed class Markers : ResourceManager
		{
			public override string GetString(string name)
			{
				return name;
			}
		}
	}
}
