/*
 * Wraps one MonitorParameter for binding. It exposes the parameter's fields under Parameter names
 * and re-raises its Value changes as ParameterValue.
 */
using System.ComponentModel;

namespace OBVANEX
{
	public class MonitorParameterViewModel : INotifyPropertyChanged
	{
		public MonitorParameterViewModel(MonitorParameter parameter)
		{
			this.model = parameter;
			// The model's event now holds a reference to this view model, which keeps the view
			// model reachable for as long as the model is.
			this.model.PropertyChanged += this.OnModelPropertyChanged;
		}

		private readonly MonitorParameter model;

		public event PropertyChangedEventHandler PropertyChanged;

		public string ParameterName
		{
			get
			{
				return model.Name;
			}
		}

		public int? ParameterValue
		{
			get
			{
				return model.Value;
			}
			set
			{
				if (model.Value != value)
				{
					model.Value = value;
					this.OnPropertyChanged("ParameterValue");
				}
			}
		}

		public string ParameterDescription
		{
			get
			{
				return model.Description;
			}
		}

		public string ParameterUnit
		{
			get
			{
				return model.Unit;
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only Value changes are forwarded. The other exposed fields raise no notification.
			if (e.PropertyName == "Value")
			{
				this.OnPropertyChanged("ParameterValue");
			}
		}
	}
}
