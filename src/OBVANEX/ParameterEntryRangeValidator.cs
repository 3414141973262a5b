using Xamarin.Forms;

namespace OBVANEX
{
	/// <summary>
	/// Clamps the Entry text to Min..Max as the user types; a value below Min is kept while more
	/// digits can still bring it into range, which a negative one cannot.
	/// </summary>
	public class ParameterEntryRangeValidator : Behavior<Entry>
	{
		public ParameterEntryRangeValidator(int max, int min)
		{
			this.Max = max;
			this.Min = min;
		}

		public int Max { get; set; }

		public int Min { get; set; }

		protected override void OnAttachedTo(Entry bindable)
		{
			base.OnAttachedTo(bindable);
			bindable.TextChanged += OnEntryTextChanged;
		}

		protected override void OnDetachingFrom(Entry bindable)
		{
			base.OnDetachingFrom(bindable);
			bindable.TextChanged -= OnEntryTextChanged;
		}

		void OnEntryTextChanged(object sender, TextChangedEventArgs e)
		{
			var entry = (Entry)sender;
			var parsed = 0;
			var isInt = int.TryParse(entry.Text, out parsed);
			// Empty or non-numeric text becomes Min, so clearing the box shows Min at once, e.g.
			// with Min 0 an empty box reads 0.
			if (!isInt || parsed < Min && parsed < 0)
			{
				// Setting Text raises TextChanged again; the new text is within range, so it
				// stops.
				entry.Text = System.Convert.ToString(Min);
			}
			else if (isInt && parsed > Max)
			{
				entry.Text = System.Convert.ToString(Max);
			}
		}
	}
}
