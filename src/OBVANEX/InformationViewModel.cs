/*
 * Wraps one Information model for binding and exposes its Name and Value as InformationName and
 * InformationValue. The constructor subscribes to the model's PropertyChanged, so a Value change
 * made on the model itself, such as by ReadInformation, is re-raised as InformationValue.
 */
using System.ComponentModel;

namespace OBVANEX
{
	public class InformationViewModel : INotifyPropertyChanged
	{
		private readonly Model.Information model;

		public InformationViewModel (Model.Information parameter)
		{
			this.model = parameter;
			this.model.PropertyChanged += OnModelPropertyChanged;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public string InformationName {
			get { return this.model.Name; }
		}

		public string InformationValue {
			get { return this.model.Value; }
			// Setting a new value raises InformationValue twice: once through
			// OnModelPropertyChanged when the model changes, and once here.
			set {
				if (this.model.Value != value) {
					this.model.Value = value;
					OnPropertyChanged ("InformationValue");
				}
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void OnModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Value") {
				OnPropertyChanged ("InformationValue");
			}
		}
	}
}
