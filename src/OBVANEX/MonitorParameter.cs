/*
 * Monitor value record. Value raises PropertyChanged when it changes, which lets
 * MonitorParameterViewModel refresh its bindings.
 */
using System;
using System.ComponentModel;

namespace OBVANEX
{
	public class MonitorParameter : INotifyPropertyChanged
	{
		public string Index { get; set; }

		public string Subindex { get; set; }

		public string Unit { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		private int? value;

		/// <summary>
		/// Nullable, so having no value is kept apart from zero. Assigning the same value again,
		/// including null, raises nothing.
		/// </summary>
		public int? Value
		{
			get 
			{ 
				return value; 
			} 
			set
			{
				if (this.value != value)
				{
					this.value = value;
					this.OnPropertyChanged("Value");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
