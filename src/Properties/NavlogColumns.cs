using System.Configuration;

namespace obvanex.Properties
{
	/// <summary>
	/// User-scoped settings of the navlog columns; upgraded with the others.
	/// </summary>
	public sealed partial class NavlogColumns : ApplicationSettingsBase
	{
		public static NavlogColumns Default { get; } = (NavlogColumns)Synchronized(new NavlogColumns());
	}
}
