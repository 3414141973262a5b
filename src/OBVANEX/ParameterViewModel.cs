/*
 * Wraps one Parameter for binding. The entry edits Value as text, the range and default come from
 * the model, and IsIndicatorVisible drives the busy indicator on ParameterPage.
 */
using System;
using System.ComponentModel;
using OBVANEX.Model;

namespace OBVANEX
{
	public class ParameterViewModel : INotifyPropertyChanged
	{
		public ParameterViewModel(Parameter parameter)
		{
			this.model = parameter;
			this.model.PropertyChanged += Model_PropertyChanged;
		}

		/// <summary>
		/// Any model property change is re-raised as ParameterValue, whatever property name the
		/// event carries.
		/// </summary>
		void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.OnPropertyChanged("ParameterValue");
		}

		private readonly Parameter model;

		/// <summary>
		/// Public field: writing it directly skips the notification.
		/// </summary>
		public bool isIndicatorVisible;

		public event PropertyChangedEventHandler PropertyChanged;

		public bool IsIndicatorVisible
		{
			get
			{
				return isIndicatorVisible;
			}
			set
			{
				if (isIndicatorVisible != value)
				{
					isIndicatorVisible = value;
					OnPropertyChanged("IsIndicatorVisible");
				}
			}
		}

		public string ParameterName
		{
			get
			{
				return model.Name;
			}
		}

		public string ParameterValue
		{
			get
			{
				return Convert.ToString(model.Value);
			}
			set
			{
				// Text that does not parse as an int, such as an empty entry or "-", is ignored
				// and the model keeps its value. Entering "42" when 42 is already stored raises
				// nothing.
				var aux = 0;
				if (Int32.TryParse(value, out aux))
				{
					if (model.Value != aux)
					{
						model.Value = aux;
						this.OnPropertyChanged("ParameterValue");
					}
				}
			}
		}

		public int ParameterMin
		{
			get
			{
				return model.Min;
			}
		}

		public int ParameterMax
		{
			get
			{
				return model.Max;
			}
		}

		public int ParameterDefault
		{
			get
			{
				return model.Default;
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

		public string ParameterHelp
		{
			get
			{
				return model.Help;
			}
		}

		/// <summary>
		/// Exposed so that ParameterPage can pass the model itself to the connection manager for
		/// reads and writes.
		/// </summary>
		public Parameter Model
		{
			get
			{
				return model;
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
