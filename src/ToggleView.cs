/*
 * Keeps one toggle, PinToggle, in step with the shared ChannelViewModel: its checked state follows
 * the jel event and yaz, and its Content follows the jem event. On load it takes the view model
 * from ServiceLocator and queues SubscribeToViewModel. That method attaches both handlers and
 * raises both events with the current values of yaz and yba. Both view-model updates and clicks
 * run later on the dispatcher, and a click calls yyz and then reads the state back.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views;

public sealed partial class ToggleView : UserControl
{
	/// <summary>
	/// Null until OnLoaded finds a ChannelViewModel; SubscribeToViewModel and TogglePin use it
	/// without a check.
	/// </summary>
	private ChannelViewModel _viewModel;

	public ToggleView()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Takes the shared view model only if ServiceLocator.GetAircraftData() returns a ChannelViewModel.
	/// </summary>
	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		object current = ServiceLocator.GetAircraftData();
		if (current is ChannelViewModel viewModel)
		{
			_viewModel = viewModel;
		}
		else
		{
			return;
		}
		base.Dispatcher.InvokeAsync(SubscribeToViewModel);
	}

	/// <summary>
	/// Wraps the args in a LoadContext so that oly sets the toggle's Content later on the
	/// dispatcher thread.
	/// </summary>
	private void OnSecondaryChanged(object? sender, SelectionEventArgs e)
	{
		LoadContext context = new LoadContext();
		context.Owner = this;
		context.Args = e;
		base.Dispatcher.InvokeAsync(context.oly);
	}

	private void OnPinStateChanged(object? sender, SelectionEventArgs e)
	{
		ToggleContext context = new ToggleContext();
		context.Owner = this;
		context.Args = e;
		base.Dispatcher.InvokeAsync(context.ome);
	}

	private void OnPinToggleClick(object sender, RoutedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(TogglePin);
	}

	private void SubscribeToViewModel()
	{
		// Removing first keeps a repeated load from attaching twice; removing an absent handler
		// changes nothing.
		_viewModel.jel -= OnPinStateChanged;
		_viewModel.jem -= OnSecondaryChanged;
		_viewModel.jel += OnPinStateChanged;
		_viewModel.jem += OnSecondaryChanged;
		// Raising both delegates pushes the current values to every subscriber, which sets this
		// toggle's starting state.
		_viewModel.jel?.Invoke(this, new SelectionEventArgs(_viewModel.yaz));
		_viewModel.jem?.Invoke(this, new SelectionEventArgs(_viewModel.yba));
	}

	private void TogglePin()
	{
		_viewModel.yyz();
		// The state is read back from yaz after yyz rather than flipped locally.
		PinToggle.IsChecked = new bool?(_viewModel.yaz.Value == StringLookup.elq(1164364822));
	}

	private sealed partial class LoadContext
	{
		/// <summary>
		/// OnSecondaryChanged fills Owner and Args before oly is queued.
		/// </summary>
		public ToggleView Owner;

		public SelectionEventArgs Args;

		public void oly()
		{
			// The toggle's label becomes the value itself.
			Owner.PinToggle.Content = Args.Value;
		}
	}

	private sealed partial class ToggleContext
	{
		public ToggleView Owner;

		public SelectionEventArgs Args;

		public void ome()
		{
			// Checked only when Args.Value equals the string from StringLookup.elq(1164364822);
			// this is the same test TogglePin uses.
			Owner.PinToggle.IsChecked = new bool?(Args.Value == StringLookup.elq(1164364822));
		}
	}
}
