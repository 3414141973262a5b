namespace App.Views
{
	/// <summary>
	/// A row of the gate finder's list.
	/// </summary>
	public sealed class GateItem
	{
		public string ID { get; set; }

		public string Type { get; set; }

		public double RadiusFeet { get; set; }

		public string InUse { get; set; }
	}
}
