/*
 * Holds the information rows a list binds to and a visibility flag. isVisible is a plain field, so
 * changing it raises no PropertyChanged.
 */
using System.ComponentModel;

namespace OBVANEX
{
    public class InformationListViewModel : INotifyPropertyChanged
    {
		public System.Collections.ObjectModel.ObservableCollection<InformationViewModel> InformationViewModels { get; set; }

		public bool isVisible;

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
