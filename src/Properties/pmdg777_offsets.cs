using System.Configuration;

namespace obvanex.Properties
{
	/// <summary>
	/// User-scoped settings of the 777 offsets; the source of SourceBinding.
	/// </summary>
	public sealed partial class pmdg777_offsets : ApplicationSettingsBase
	{
		public static pmdg777_offsets Default { get; } = (pmdg777_offsets)Synchronized(new pmdg777_offsets());
	}
}
