/*
 * Keeps seven toggle controls in step with a ChannelViewModel obtained from ServiceLocator, in
 * both directions. When the panel loads, it subscribes to seven view-model events and then raises
 * each one with the current value, so the toggles show the starting state at once. Each event
 * handler stores its arguments in a small context object and queues a method that sets one
 * toggle's IsChecked. Clicking a toggle goes the other way and queues a call to one view-model
 * method. Every update is routed through Dispatcher.InvokeAsync, so controls and view-model calls
 * run on the dispatcher thread.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class FilterPanel2 : UserControl
	{
		/// <summary>
		/// Set only by OnLoaded; SubscribeToViewModel and the ToggleFilter methods dereference it
		/// and assume it is non-null.
		/// </summary>
		private ChannelViewModel viewModel;

		public FilterPanel2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// If the located object is not a ChannelViewModel, the method returns with viewModel left
		/// null and nothing subscribed. Subscription is queued, not awaited, so it happens after
		/// this handler returns.
		/// </summary>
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

		/// <summary>
		/// Each On...Changed handler follows the same pattern: a new context object captures this
		/// panel and the event args, so the queued method can read them when the dispatcher runs
		/// it. The handler itself touches no control.
		/// </summary>
		private void OnRefreshChanged(object sender, SelectionEventArgs e)
		{
			FilterRefreshContext context = new FilterRefreshContext();
			context.Owner = this;
			context.Args = e;
			base.Dispatcher.InvokeAsync(context.rjo);
		}

		private void OnCountChanged(object sender, SelectionEventArgs e)
		{
			FilterCountContext context = new FilterCountContext();
			context.Owner = this;
			context.Args = e;
			base.Dispatcher.InvokeAsync(context.rkg);
		}

		private void OnToggleChanged(object sender, SelectionEventArgs e)
		{
			FilterToggleContext context = new FilterToggleContext();
			context.Owner = this;
			context.Args = e;
			base.Dispatcher.InvokeAsync(context.rjx);
		}

		private void OnSortChanged(object sender, SelectionEventArgs e)
		{
			FilterSortContext context = new FilterSortContext();
			context.Owner = this;
			context.Args = e;
			base.Dispatcher.InvokeAsync(context.rkd);
		}

		private void OnApplyChanged(object sender, SelectionEventArgs e)
		{
			FilterApplyContext context = new FilterApplyContext();
			context.Owner = this;
			context.Args = e;
			base.Dispatcher.InvokeAsync(context.rka);
		}

		private void OnGroupChanged(object sender, SelectionEventArgs e)
		{
			FilterGroupContext context = new FilterGroupContext();
			context.Owner = this;
			context.Args = e;
			base.Dispatcher.InvokeAsync(context.rjl);
		}

		private void OnResetChanged(object sender, SelectionEventArgs e)
		{
			FilterResetContext context = new FilterResetContext();
			context.Owner = this;
			context.Args = e;
			base.Dispatcher.InvokeAsync(context.rju);
		}

		/// <summary>
		/// Each click handler queues one view-model call: One calls yyf, Two yyg, Three yyh, Four
		/// yyi, Five yyk, Six yyj and Seven yyl.
		/// </summary>
		private void OnFilterToggleOneClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(ToggleFilterOne);
		}

		private void OnFilterToggleTwoClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(ToggleFilterTwo);
		}

		private void OnFilterToggleFourClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(ToggleFilterFour);
		}

		private void OnFilterToggleSixClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(ToggleFilterSix);
		}

		private void OnFilterToggleThreeClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(ToggleFilterThree);
		}

		private void OnFilterToggleFiveClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(ToggleFilterFive);
		}

		private void OnFilterToggleSevenClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(ToggleFilterSeven);
		}

		private void SubscribeToViewModel()
		{
			// Removing before adding leaves exactly one subscription per event even if this runs
			// again, for example on a second load. Removing a handler that is not attached does
			// nothing. Event to toggle: jdb One, jdc Two, jdd Three, jde Four, jdf Five, jdg Six,
			// jdh Seven.
			viewModel.jde -= OnApplyChanged;
			viewModel.jdf -= OnGroupChanged;
			viewModel.jdb -= OnToggleChanged;
			viewModel.jdc -= OnSortChanged;
			viewModel.jdd -= OnResetChanged;
			viewModel.jdg -= OnRefreshChanged;
			viewModel.jdh -= OnCountChanged;
			viewModel.jde += OnApplyChanged;
			viewModel.jdf += OnGroupChanged;
			viewModel.jdb += OnToggleChanged;
			viewModel.jdc += OnSortChanged;
			viewModel.jdd += OnResetChanged;
			viewModel.jdg += OnRefreshChanged;
			viewModel.jdh += OnCountChanged;
			// The delegates are invoked directly with this panel as sender and the current yah to
			// yan values. Every subscriber receives the current state, not only this panel. The
			// null-conditional call skips any delegate left with no subscribers.
			viewModel.jde?.Invoke(this, new SelectionEventArgs(viewModel.yak));
			viewModel.jdf?.Invoke(this, new SelectionEventArgs(viewModel.yal));
			viewModel.jdb?.Invoke(this, new SelectionEventArgs(viewModel.yah));
			viewModel.jdc?.Invoke(this, new SelectionEventArgs(viewModel.yai));
			viewModel.jdd?.Invoke(this, new SelectionEventArgs(viewModel.yaj));
			viewModel.jdg?.Invoke(this, new SelectionEventArgs(viewModel.yam));
			viewModel.jdh?.Invoke(this, new SelectionEventArgs(viewModel.yan));
		}

		private void ToggleFilterOne()
		{
			viewModel.yyf();
		}

		private void ToggleFilterTwo()
		{
			viewModel.yyg();
		}

		private void ToggleFilterFour()
		{
			viewModel.yyi();
		}

		private void ToggleFilterSix()
		{
			viewModel.yyj();
		}

		private void ToggleFilterThree()
		{
			viewModel.yyh();
		}

		private void ToggleFilterFive()
		{
			viewModel.yyk();
		}

		private void ToggleFilterSeven()
		{
			viewModel.yyl();
		}

		private sealed partial class FilterGroupContext
		{
			public FilterPanel2 Owner;

			public SelectionEventArgs Args;

			/// <summary>
			/// FilterToggleFive is checked only when Args.Value equals the string from
			/// elq(1164365845); any other value unchecks it. The other context classes apply the
			/// same test, each to its own toggle.
			/// </summary>
			public void rjl()
			{
				Owner.FilterToggleFive.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class FilterRefreshContext
		{
			public FilterPanel2 Owner;

			public SelectionEventArgs Args;

			public void rjo()
			{
				Owner.FilterToggleSix.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class FilterResetContext
		{
			public FilterPanel2 Owner;

			public SelectionEventArgs Args;

			public void rju()
			{
				Owner.FilterToggleThree.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class FilterToggleContext
		{
			public FilterPanel2 Owner;

			public SelectionEventArgs Args;

			public void rjx()
			{
				Owner.FilterToggleOne.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class FilterApplyContext
		{
			public FilterPanel2 Owner;

			public SelectionEventArgs Args;

			public void rka()
			{
				Owner.FilterToggleFour.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class FilterSortContext
		{
			public FilterPanel2 Owner;

			public SelectionEventArgs Args;

			public void rkd()
			{
				Owner.FilterToggleTwo.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class FilterCountContext
		{
			public FilterPanel2 Owner;

			public SelectionEventArgs Args;

			public void rkg()
			{
				Owner.FilterToggleSeven.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}
	}
}
