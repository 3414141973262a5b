/*
 * Binding source for the parameter list page. Its IsVisible flag notifies only when the value
 * changes.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace OBVANEX
{
	public class ParameterListViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Has no change notification, so it must be assigned before the object becomes a binding
		/// context, as ParameterListPage does.
		/// </summary>
		public ObservableCollection<ParameterViewModel> ParameterViewModels { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

		public bool isVisible;

		public bool IsVisible
		{
			get
			{
				return this.isVisible;
			}
			set
			{
				if (this.isVisible != value)
				{
					this.isVisible = value;
					this.OnPropertyChanged("IsVisible");
				}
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
