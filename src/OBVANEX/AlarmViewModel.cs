/*
 * Holds the alarm name and details that StatusPage shows, and raises PropertyChanged for a
 * property only when its value really changes.
 */
using System.ComponentModel;

namespace OBVANEX
{
	public class AlarmViewModel : INotifyPropertyChanged
	{
		string name;
		string details;

		public event PropertyChangedEventHandler PropertyChanged;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				// Equal strings raise nothing, so a poll that writes empty text on every tick
				// while no alarm is active causes no rebinding.
				if (name != value) {
					name = value;
					OnPropertyChanged("Name");
				}
			}
		}

		public string Details
		{
			get
			{
				return details;
			}
			set
			{
				if (details != value) {
					details = value;
					OnPropertyChanged("Details");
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
