// Stand-in for the FSUIPC client library: a PMDG CDU screen. Its text is what the simulator keeps
// at the screen's offset; a screen with nothing kept there has no power.
namespace FSUIPC
{
	public sealed class PMDG_NGX_CDU_Screen
	{
		private string text = "";

		public PMDG_NGX_CDU_Screen(int offsetAddress)
		{
			Address = offsetAddress;
		}

		public int Address { get; }

		public bool Powered { get; private set; }

		/// <summary>Reads the screen again.</summary>
		public void RefreshData()
		{
			object stored = FSUIPCConnection.Read(Address);
			Powered = stored != null;
			text = stored?.ToString() ?? "";
		}

		/// <summary>The screen's rows, one a line.</summary>
		public override string ToString()
		{
			return text;
		}
	}
}
