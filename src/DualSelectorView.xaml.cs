/*
 * Keeps two selectors in step with a pair of values on the shared ChannelViewModel, in both
 * directions. Model changes arrive through izs and izt, whose handlers queue a state object that
 * sets SelectedIndex from the args' Key. User selection changes are queued as well, and the chosen
 * index picks one of three model calls per selector. Handlers are attached when the view loads and
 * removed on Unloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
namespace App.Views
{
	/// <summary>
	/// Interaction logic for DualSelectorView.xaml
	/// </summary>
	public sealed partial class DualSelectorView : UserControl
	{
		private ChannelViewModel viewModel;

		public DualSelectorView()
		{
			InitializeComponent();
			Unloaded += OnUnloaded;
		}

		/// <summary>
		/// Removes this view's handlers from the shared view model; they are added again when the
		/// view is next loaded.
		/// </summary>
		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			if (viewModel != null)
			{
				viewModel.izs -= OnSourceChanged;
				viewModel.izt -= OnTargetChanged;
			}
		}

		/// <summary>
		/// Takes the shared view model only when ServiceLocator.GetAircraftData() returns a ChannelViewModel, and
		/// otherwise attaches nothing. Attaching is queued on the dispatcher rather than
		/// done here.
		/// </summary>
		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			ChannelViewModel model = ServiceLocator.GetAircraftData() as ChannelViewModel;
			if (model != null)
			{
				viewModel = model;
			}
			else
			{
				return;
			}
			Dispatcher.InvokeAsync(AttachViewModel);
		}

		private void AttachViewModel()
		{
			// Removing first means reloading the view never leaves a handler subscribed twice; the
			// two invocations then push xwz and xxa into the selectors.
			viewModel.izs -= OnSourceChanged;
			viewModel.izt -= OnTargetChanged;
			viewModel.izs += OnSourceChanged;
			viewModel.izt += OnTargetChanged;
			viewModel.izs?.Invoke(this, new SelectionEventArgs(viewModel.xwz));
			viewModel.izt?.Invoke(this, new SelectionEventArgs(viewModel.xxa));
		}

		private void OnSourceChanged(object sender, SelectionEventArgs e)
		{
			SourceChangeState state = new SourceChangeState();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnTargetChanged(object sender, SelectionEventArgs e)
		{
			TargetChangeState state = new TargetChangeState();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnSourceSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// ApplySource reads SelectedIndex when the queued call runs, not at the moment the
			// event was raised.
			Dispatcher.InvokeAsync(ApplySource);
		}

		private void ApplySource()
		{
			// Index 0, 1 or 2 maps to yve, yvf or yvg; -1 for no selection, or any higher index,
			// calls nothing.
			switch (((Selector)SourceSelector).SelectedIndex)
			{
			case 0:
				viewModel.yve();
				break;
			case 1:
				viewModel.yvf();
				break;
			case 2:
				viewModel.yvg();
				break;
			}
		}

		private void OnTargetSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Dispatcher.InvokeAsync(ApplyTarget);
		}

		private void ApplyTarget()
		{
			// Same mapping for the target: 0 to yvh, 1 to yvi, 2 to yvj, anything else to nothing.
			switch (((Selector)TargetSelector).SelectedIndex)
			{
			case 0:
				viewModel.yvh();
				break;
			case 1:
				viewModel.yvi();
				break;
			case 2:
				viewModel.yvj();
				break;
			}
		}

		private sealed partial class SourceChangeState
		{
			public DualSelectorView Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.SourceSelector.SelectedIndex = Args.Key;
			}
		}

		private sealed partial class TargetChangeState
		{
			public DualSelectorView Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.TargetSelector.SelectedIndex = Args.Key;
			}
		}
	}
}
