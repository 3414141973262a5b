using FSUIPC;

namespace App.Views
{
	/// <summary>
	/// The simulator values that pages read, each an FSUIPC offset.
	/// </summary>
	public static class SimVariables
	{
		/// <summary>
		/// The texts of the 737's displays.
		/// </summary>
		public static class DisplayResources
		{
			public static readonly Offset<string> IRS_DisplayLeft = new Offset<string>(0x6500);

			public static readonly Offset<string> IRS_DisplayRight = new Offset<string>(0x6507);
		}
	}
}
