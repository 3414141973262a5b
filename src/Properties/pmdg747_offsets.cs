using System.Configuration;

namespace obvanex.Properties
{
	/// <summary>
	/// User-scoped settings of the 747 offsets; saved and upgraded with the others.
	/// </summary>
	public sealed partial class pmdg747_offsets : ApplicationSettingsBase
	{
		public static pmdg747_offsets Default { get; } = (pmdg747_offsets)Synchronized(new pmdg747_offsets());
	}
}
