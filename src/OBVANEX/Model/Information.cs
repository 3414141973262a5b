/*
 * Describes one information item, addressed by the Index and Subindex strings sent to the
 * inverter. Its text Value raises PropertyChanged("Value") only when the new string differs by
 * ordinal comparison.
 */
using System;
using System.ComponentModel;

namespace OBVANEX.Model
{
	public class Information : INotifyPropertyChanged
	{
		public string Index { get; set; }

		public string Subindex { get; set; }

		public string Name { get; set; }

		private string value;

		public string Value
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
