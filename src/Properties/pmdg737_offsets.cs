using System.Configuration;

namespace obvanex.Properties
{
	/// <summary>
	/// User-scoped settings of the 737 offsets; saved and upgraded with the others.
	/// </summary>
	public sealed partial class pmdg737_offsets : ApplicationSettingsBase
	{
		public static pmdg737_offsets Default { get; } = (pmdg737_offsets)Synchronized(new pmdg737_offsets());
	}
}
