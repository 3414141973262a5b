namespace App.Views
{
	/// <summary>
	/// An item of a choice box: the key of the model's choice that it stands for.
	/// </summary>
	public sealed class ChoiceItem
	{
		public int Key { get; set; }
	}
}
