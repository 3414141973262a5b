namespace App.Views
{
	/// <summary>
	/// An item of a choice box: the key of the model's choice that it stands for.
	/// </summary>
	public sealed class mv
	{
		public int l1I1lil { get; set; }
	}
}
