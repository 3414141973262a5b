/*
 * Binds one toggle, StatusToggle, to three values on a ChannelViewModel from ServiceLocator, using
 * the same pattern of loading, subscribing and raising: izi, izj and izk are subscribed and then
 * raised with xwp, xwq and xwr. The izi value sets the toggle's checked state. Both izj and izk
 * rebuild its text. A click calls yur and rebuilds the text at once.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class StatusPanel3 : UserControl
	{
		private ChannelViewModel viewModel;

		public StatusPanel3()
		{
			InitializeComponent();
		}

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			if (ServiceLocator.GetAircraftData() is ChannelViewModel channelViewModel)
			{
				viewModel = channelViewModel;
			}
			else
			{
				return;
			}
			base.Dispatcher.InvokeAsync(SubscribeToViewModel);
		}

		private void OnFirstValueChanged(object sender, SelectionEventArgs e)
		{
			StatusUpdateContext context = new StatusUpdateContext();
			context.Owner = this;
			context.Args = e;
			base.Dispatcher.InvokeAsync(context.ril);
		}

		private void OnSecondValueChanged(object sender, SelectionEventArgs e)
		{
			// The args are ignored because BuildStatusText reads the view model directly, so this
			// handler and the izk handler do the same rebuild.
			base.Dispatcher.InvokeAsync(UpdateFromSecondValue);
		}

		private void OnThirdValueChanged(object sender, SelectionEventArgs e)
		{
			base.Dispatcher.InvokeAsync(UpdateFromThirdValue);
		}

		private void OnStatusToggleClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(ToggleStatus);
		}

		private string BuildStatusText()
		{
			// The suffix is used only when xwr.Value matches the same string that ril tests for
			// the checked state; otherwise it is empty.
			string text = ((viewModel.xwr.Value == StringLookup.elq(1164365845)) ? StringLookup.elq(1164226395) : string.Empty);
			string text2 = text ?? string.Empty;
			// The result is a looked-up prefix, then xwq.Value, a looked-up separator and the
			// suffix. It uses the view model's values at the moment it runs, not the values
			// carried by any event.
			return StringLookup.elq(1164226411) + viewModel.xwq.Value + StringLookup.elq(1164366748) + text2;
		}

		private void SubscribeToViewModel()
		{
			viewModel.izi -= OnFirstValueChanged;
			viewModel.izj -= OnSecondValueChanged;
			viewModel.izk -= OnThirdValueChanged;
			viewModel.izi += OnFirstValueChanged;
			viewModel.izj += OnSecondValueChanged;
			viewModel.izk += OnThirdValueChanged;
			viewModel.izi?.Invoke(this, new SelectionEventArgs(viewModel.xwp));
			viewModel.izj?.Invoke(this, new SelectionEventArgs(viewModel.xwq));
			viewModel.izk?.Invoke(this, new SelectionEventArgs(viewModel.xwr));
		}

		private void UpdateFromSecondValue()
		{
			StatusToggle.Content = BuildStatusText();
		}

		private void UpdateFromThirdValue()
		{
			StatusToggle.Content = BuildStatusText();
		}

		private void ToggleStatus()
		{
			viewModel.yur();
			// The text is rebuilt right after yur returns, without waiting for izj or izk to fire.
			StatusToggle.Content = BuildStatusText();
		}

		private sealed partial class StatusUpdateContext
		{
			public StatusPanel3 Owner;

			public SelectionEventArgs Args;

			public void ril()
			{
				Owner.StatusToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}
	}
}
