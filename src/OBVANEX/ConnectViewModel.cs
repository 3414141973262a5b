/*
 * Binding source for the connect page's busy indicator. IsVisible raises PropertyChanged only when
 * its value changes.
 */
using System.ComponentModel;

namespace OBVANEX
{
	public class ConnectViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Writing this public field directly skips the notification, so bound views keep showing
		/// the old state.
		/// </summary>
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
