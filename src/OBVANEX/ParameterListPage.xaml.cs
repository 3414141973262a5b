/*
 * Lists the model's editable parameters and opens a ParameterPage for the one that is tapped.
 */
using System;
using System.Collections.ObjectModel;
using OBVANEX.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OBVANEX
{
	public partial class ParameterListPage : ContentPage
	{
		public ParameterListPage()
		{
			// InitializeView returns at its first await, so the XAML is built before the list is
			// bound.
			InitializeView();
			InitializeComponent();
		}

		private async void InitializeView()
		{
			var parameters = await InverterModelFactory.Instance.GetParameters();
			ObservableCollection<ParameterViewModel> collection = new ObservableCollection<ParameterViewModel>();
			foreach (var param in parameters)
			{
				ParameterViewModel viewModel = new ParameterViewModel(param);
				collection.Add(viewModel);
			}

			var model = new ParameterListViewModel() { ParameterViewModels = collection };
			this.BindingContext = model;
		}

		public async void OnItemTapped(object o, ItemTappedEventArgs e)
		{
			var viewModel = e.Item as ParameterViewModel;
			// After the push completes, the selection is cleared so the row does not stay
			// highlighted when the user comes back.
			await Navigation.PushAsync(new ParameterPage(viewModel));
			((ListView)o).SelectedItem = null;
		}
	}
}
