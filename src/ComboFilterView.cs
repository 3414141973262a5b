using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace App.Views
{
	public sealed partial class ComboFilterView : UserControl
	{
		/// <summary>
		/// Set only on load. Without a PanelViewModel from the locator the view subscribes to
		/// nothing.
		/// </summary>
		private PanelViewModel viewModel;

		public ComboFilterView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loaded can fire again when the control is re-attached, and each run queues another
		/// subscription that adds the handlers once more.
		/// </summary>
		private async void OnLoaded(object n, RoutedEventArgs p)
		{
			if (ServiceLocator.GetAircraftData() is PanelViewModel model)
			{
				viewModel = model;
			}
			else
			{
				return;
			}
			// This is queued rather than called directly, so subscribing runs after this handler
			// returns.
			base.Dispatcher.InvokeAsync(SubscribeToViewModel);
		}

		/// <summary>
		/// Each handler copies the view and args into a fresh request object before queuing it, so
		/// two events raised back to back keep their own args.
		/// </summary>
		private void OnLimitChanged(object n, ValueChangedEventArgs p)
		{
			LimitUpdateRequest request = new LimitUpdateRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.vnm);
		}

		private void OnSourceChanged(object n, ValueChangedEventArgs p)
		{
			SourceUpdateRequest request = new SourceUpdateRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.vnd);
		}

		private void OnOrderChanged(object n, ValueChangedEventArgs p)
		{
			OrderUpdateRequest request = new OrderUpdateRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.vnj);
		}

		private void OnRangeChanged(object n, ValueChangedEventArgs p)
		{
			RangeUpdateRequest request = new RangeUpdateRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.vng);
		}

		private void OnScopeChanged(object n, ValueChangedEventArgs p)
		{
			ScopeUpdateRequest request = new ScopeUpdateRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.vmr);
		}

		private void OnGroupChanged(object n, ValueChangedEventArgs p)
		{
			GroupUpdateRequest request = new GroupUpdateRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.vna);
		}

		private void OnFilterChanged(object n, ValueChangedEventArgs p)
		{
			FilterUpdateRequest request = new FilterUpdateRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.vmx);
		}

		private void OnSortChanged(object n, ValueChangedEventArgs p)
		{
			SortUpdateRequest request = new SortUpdateRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.vmu);
		}

		private void OnFirstFilterSelectionChanged(object n, SelectionChangedEventArgs p)
		{
			base.Dispatcher.InvokeAsync(ApplyFirstFilter);
		}

		private void OnSecondFilterSelectionChanged(object n, SelectionChangedEventArgs p)
		{
			base.Dispatcher.InvokeAsync(ApplySecondFilter);
		}

		private void OnThirdFilterSelectionChanged(object n, SelectionChangedEventArgs p)
		{
			base.Dispatcher.InvokeAsync(ApplyThirdFilter);
		}

		private void OnFourthFilterSelectionChanged(object n, SelectionChangedEventArgs p)
		{
			base.Dispatcher.InvokeAsync(ApplyFourthFilter);
		}

		/// <summary>
		/// Each event is subscribed before it is raised, so this view's own handler also receives
		/// the current value. Raising it reaches every subscriber, not only this view.
		/// </summary>
		private void SubscribeToViewModel()
		{
			viewModel.jhv -= OnLimitChanged;
			viewModel.jhw -= OnOrderChanged;
			viewModel.jid -= OnSourceChanged;
			viewModel.jie -= OnRangeChanged;
			viewModel.jhv += OnLimitChanged;
			viewModel.jhw += OnOrderChanged;
			viewModel.jid += OnSourceChanged;
			viewModel.jie += OnRangeChanged;
			viewModel.jhv?.Invoke(this, new ValueChangedEventArgs(viewModel.yeh));
			viewModel.jid?.Invoke(this, new ValueChangedEventArgs(viewModel.yep));
			viewModel.jhw?.Invoke(this, new ValueChangedEventArgs(viewModel.yei));
			viewModel.jie?.Invoke(this, new ValueChangedEventArgs(viewModel.yeq));
			viewModel.jhx -= OnScopeChanged;
			viewModel.jhy -= OnFilterChanged;
			viewModel.jif -= OnGroupChanged;
			viewModel.jig -= OnSortChanged;
			viewModel.jhx += OnScopeChanged;
			viewModel.jhy += OnFilterChanged;
			viewModel.jif += OnGroupChanged;
			viewModel.jig += OnSortChanged;
			viewModel.jhx?.Invoke(this, new ValueChangedEventArgs(viewModel.yej));
			viewModel.jif?.Invoke(this, new ValueChangedEventArgs(viewModel.yer));
			viewModel.jhy?.Invoke(this, new ValueChangedEventArgs(viewModel.yek));
			viewModel.jig?.Invoke(this, new ValueChangedEventArgs(viewModel.yes));
		}

		/// <summary>
		/// SelectedIndex is read when the queued call runs, not when the selection changed. With no
		/// selection (-1) or an index above 2, no view-model method is called.
		/// </summary>
		private void ApplyFirstFilter()
		{
			switch (((Selector)firstFilterBox).SelectedIndex)
			{
			case 0:
				viewModel.zbt();
				break;
			case 1:
				viewModel.zbu();
				break;
			case 2:
				viewModel.zbv();
				break;
			}
		}

		private void ApplySecondFilter()
		{
			switch (((Selector)secondFilterBox).SelectedIndex)
			{
			case 0:
				viewModel.zbw();
				break;
			case 1:
				viewModel.zbx();
				break;
			case 2:
				viewModel.zby();
				break;
			}
		}

		private void ApplyThirdFilter()
		{
			switch (((Selector)thirdFilterBox).SelectedIndex)
			{
			case 0:
				viewModel.zbz();
				break;
			case 1:
				viewModel.zca();
				break;
			case 2:
				viewModel.zcb();
				break;
			}
		}

		private void ApplyFourthFilter()
		{
			switch (((Selector)fourthFilterBox).SelectedIndex)
			{
			case 0:
				viewModel.zcc();
				break;
			case 1:
				viewModel.zcd();
				break;
			case 2:
				viewModel.zce();
				break;
			}
		}

		private sealed partial class ScopeUpdateRequest
		{
			/// <summary>
			/// Carries one queued update: the view and the args of the event that produced it.
			/// </summary>
			public ComboFilterView owner;

			public ValueChangedEventArgs args;

			public void vmr()
			{
				owner.thirdFilterBox.SelectedIndex = args.State.Key;
			}
		}

		private sealed partial class SortUpdateRequest
		{
			public ComboFilterView owner;

			public ValueChangedEventArgs args;

			public void vmu()
			{
				owner.fourthFilterBox.SelectedIndex = args.State.Key;
			}
		}

		private sealed partial class FilterUpdateRequest
		{
			public ComboFilterView owner;

			public ValueChangedEventArgs args;

			public void vmx()
			{
				owner.fourthFilterBox.SelectedIndex = args.State.Key;
			}
		}

		private sealed partial class GroupUpdateRequest
		{
			public ComboFilterView owner;

			public ValueChangedEventArgs args;

			public void vna()
			{
				owner.thirdFilterBox.SelectedIndex = args.State.Key;
			}
		}

		private sealed partial class SourceUpdateRequest
		{
			public ComboFilterView owner;

			public ValueChangedEventArgs args;

			public void vnd()
			{
				owner.firstFilterBox.SelectedIndex = args.State.Key;
			}
		}

		private sealed partial class RangeUpdateRequest
		{
			public ComboFilterView owner;

			public ValueChangedEventArgs args;

			public void vng()
			{
				owner.secondFilterBox.SelectedIndex = args.State.Key;
			}
		}

		private sealed partial class OrderUpdateRequest
		{
			public ComboFilterView owner;

			public ValueChangedEventArgs args;

			public void vnj()
			{
				owner.secondFilterBox.SelectedIndex = args.State.Key;
			}
		}

		private sealed partial class LimitUpdateRequest
		{
			public ComboFilterView owner;

			public ValueChangedEventArgs args;

			public void vnm()
			{
				owner.firstFilterBox.SelectedIndex = args.State.Key;
			}
		}
	}
}
