/*
 * Binding source for the monitor list page.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace OBVANEX
{
	public class MonitorParameterListViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Plain property with no notification, so it must be set before this object becomes a
		/// binding context, as MonitorList does.
		/// </summary>
		public ObservableCollection<MonitorParameterViewModel> ParameterViewModels { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

		public bool isVisible;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
