// Stand-in for the Tolk screen-reader library: what it is told to speak goes to the console.
using System;

namespace DavyKager
{
	public static class Tolk
	{
		private static bool loaded;

		public static void Load()
		{
			loaded = true;
		}

		/// <summary>Speaks nothing and returns false until Load, as the library does.</summary>
		public static bool Output(string str, bool interrupt = false)
		{
			if (!loaded)
			{
				return false;
			}
			Console.WriteLine(interrupt ? "[interrupt] " + str : str);
			return true;
		}

		/// <summary>Speech only, without Braille; to the console like Output.</summary>
		public static bool Speak(string str, bool interrupt = false)
		{
			return Output(str, interrupt);
		}
	}
}

namespace TolkDotNet
{
	// The namespace that one file of the program imports; it holds nothing that the program calls.
	internal static class Namespace
	{
	}
}
