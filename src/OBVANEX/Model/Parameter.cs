/*
 * Describes one configurable parameter: its string Index and Subindex address, range, default,
 * unit and texts. Its nullable Value stays null until it is read or set and raises
 * PropertyChanged("Value") only on a change. Copy skips a parameter whose Value is null, and
 * WriteParameterValue needs it set. The setter does not check Min or Max.
 */
using System;
using System.ComponentModel;

namespace OBVANEX.Model
{
	public class Parameter : INotifyPropertyChanged
	{
		public string Index { get; set; }

		public string Subindex { get; set; }

		public int Min { get; set; }

		public int Max { get; set; }

		public int Default { get; set; }

		public string Unit { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public string Help { get; set; }

		private int? value;

		public int? Value
		{
			get { return this.value; }
			set
			{
				if (this.value != value)
				{
					this.value = value;
					OnPropertyChanged("Value");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
