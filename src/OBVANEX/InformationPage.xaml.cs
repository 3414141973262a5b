/*
 * Lists the model's information items and then reads each one through the connection manager.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBVANEX.Bluetooth;
using OBVANEX.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OBVANEX
{
	public partial class InformationPage : ContentPage
	{
		public InformationPage()
		{
			// InitializeView runs before InitializeComponent, so the binding context is already
			// set when the XAML bindings are built.
			InitializeView();
			InitializeComponent();
			ReadInformation();
		}

		private void InitializeView()
		{
			var informations = InverterModelFactory.Instance.GetInformations();
			// Copied to a list so that the same items can be walked twice, once for the view
			// models and once for the reads.
			this.informationList = informations.ToList();
			ObservableCollection<InformationViewModel> collection = new ObservableCollection<InformationViewModel>();
			foreach (var info in this.informationList) {
				InformationViewModel viewModel = new InformationViewModel(info);
				collection.Add(viewModel);
			}

			var model = new InformationListViewModel() { InformationViewModels = collection };
			this.BindingContext = model;
		}

		IList<Information> informationList;

		IInverterConnectionManager manager = new InverterConnectionManager();

		private async void ReadInformation()
		{
			// Reads run one at a time, each awaited before the next starts. The constructor
			// returns before they finish.
			foreach (var info in this.informationList)
			{
				var readed = await manager.ReadInformation(info);
			}
		}
	}
}
