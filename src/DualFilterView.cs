/*
 * Keeps two combo boxes (CategoryBox, RegionBox) and two toggles (StatusToggle, AllToggle) in step
 * with a shared ChannelViewModel in both directions. On load it takes the view model from
 * ServiceLocator and queues SubscribeToViewModel. That method attaches six handlers and at once
 * raises each event with the view model's current value, so the controls start in sync. View-model
 * events are wrapped in small context objects whose methods run later on the dispatcher to set
 * SelectedIndex or IsChecked. User clicks and selection changes go the other way, queueing methods
 * that call into the view model, and Unloaded detaches every handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views;

public sealed partial class DualFilterView : UserControl
{
	/// <summary>
	/// Stays null until OnLoaded finds a ChannelViewModel; UnsubscribeFromViewModel checks for
	/// null, but SubscribeToViewModel and the Toggle and Apply methods use it directly, so they
	/// must only run after it is set.
	/// </summary>
	private ChannelViewModel _viewModel;

	public DualFilterView()
	{
		InitializeComponent();
		// Detaching on Unloaded stops the view model's events from still calling into this control
		// after it leaves the tree.
		base.Unloaded += OnUnloaded;
	}

	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		UnsubscribeFromViewModel();
	}

	private void UnsubscribeFromViewModel()
	{
		// Null means OnLoaded never set the view model, so there is nothing to detach.
		if (_viewModel == null)
		{
			return;
		}
		// Removing a handler that was never added leaves the delegate unchanged, so
		// SubscribeToViewModel can call this first to avoid attaching twice.
		_viewModel.jlc -= OnCategoryChanged;
		_viewModel.jld -= OnStatusToggleChanged;
		_viewModel.jle -= OnRegionChanged;
		_viewModel.jlf -= OnAllToggleChanged;
		_viewModel.jlg -= OnRegionSelectionChanged;
		_viewModel.jlh -= OnStatusSelectionChanged;
	}

	/// <summary>
	/// Takes the shared view model only if ServiceLocator.GetAircraftData() returns a ChannelViewModel; subscription
	/// is queued to run after Loaded returns.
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
			// Returning here leaves _viewModel as it was and queues no subscription.
			return;
		}
		base.Dispatcher.InvokeAsync(SubscribeToViewModel);
	}

	/// <summary>
	/// Each view-model handler copies its args into a fresh context object and queues that object's
	/// method. The control is then updated later on this view's dispatcher thread, and each queued
	/// update keeps its own args.
	/// </summary>
	private void OnCategoryChanged(object? sender, SelectionEventArgs e)
	{
		CategoryContext context = new CategoryContext();
		context.Owner = this;
		context.Args = e;
		base.Dispatcher.InvokeAsync(context.omw);
	}

	/// <summary>
	/// jlg drives RegionBox the same way jle does.
	/// </summary>
	private void OnRegionSelectionChanged(object? sender, SelectionEventArgs e)
	{
		RegionSelectionContext context = new RegionSelectionContext();
		context.Owner = this;
		context.Args = e;
		base.Dispatcher.InvokeAsync(context.onl);
	}

	private void OnStatusToggleChanged(object? sender, SelectionEventArgs e)
	{
		StatusToggleContext context = new StatusToggleContext();
		context.Owner = this;
		context.Args = e;
		base.Dispatcher.InvokeAsync(context.onc);
	}

	/// <summary>
	/// jlh drives StatusToggle the same way jld does.
	/// </summary>
	private void OnStatusSelectionChanged(object? sender, SelectionEventArgs e)
	{
		StatusSelectionContext context = new StatusSelectionContext();
		context.Owner = this;
		context.Args = e;
		base.Dispatcher.InvokeAsync(context.oni);
	}

	private void OnRegionChanged(object? sender, SelectionEventArgs e)
	{
		RegionContext context = new RegionContext();
		context.Owner = this;
		context.Args = e;
		base.Dispatcher.InvokeAsync(context.onf);
	}

	private void OnAllToggleChanged(object? sender, SelectionEventArgs e)
	{
		AllToggleContext context = new AllToggleContext();
		context.Owner = this;
		context.Args = e;
		base.Dispatcher.InvokeAsync(context.omt);
	}

	/// <summary>
	/// UI handlers queue their work instead of running it inside the event, so the queued method
	/// reads the control's state as it is when it runs.
	/// </summary>
	private void OnAllToggleClick(object sender, RoutedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(ToggleAll);
	}

	private void OnCategoryBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(ApplyCategory);
	}

	private void OnStatusToggleClick(object sender, RoutedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(ToggleStatus);
	}

	private void OnRegionBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(ApplyRegion);
	}

	/// <summary>
	/// Raising each delegate right after attaching pushes the current values through every handler
	/// on it, not only this view's. This sets the controls' starting state.
	/// </summary>
	private void SubscribeToViewModel()
	{
		UnsubscribeFromViewModel();
		_viewModel.jlc += OnCategoryChanged;
		_viewModel.jld += OnStatusToggleChanged;
		_viewModel.jle += OnRegionChanged;
		_viewModel.jlf += OnAllToggleChanged;
		_viewModel.jlg += OnRegionSelectionChanged;
		_viewModel.jlh += OnStatusSelectionChanged;
		// The queued CategoryContext.omw then sets CategoryBox.SelectedIndex to the Key of these
		// args.
		_viewModel.jlc?.Invoke(this, new SelectionEventArgs(_viewModel.yho));
		_viewModel.jld?.Invoke(this, new SelectionEventArgs(_viewModel.yhp));
		_viewModel.jle?.Invoke(this, new SelectionEventArgs(_viewModel.yhq));
		_viewModel.jlf?.Invoke(this, new SelectionEventArgs(_viewModel.yhr));
		_viewModel.jlg?.Invoke(this, new SelectionEventArgs(_viewModel.yhs));
		_viewModel.jlh?.Invoke(this, new SelectionEventArgs(_viewModel.yht));
	}

	private void ToggleAll()
	{
		// IsChecked becomes true only when yhr.Value equals the string returned by
		// StringLookup.elq(1164364822); any other value gives false.
		_viewModel.zfu();
		// AllToggle is read back from yhr after zfu rather than flipped locally.
		AllToggle.IsChecked = new bool?(_viewModel.yhr.Value == StringLookup.elq(1164364822));
	}

	/// <summary>
	/// Runs from the dispatcher queue, so it uses the SelectedIndex that CategoryBox holds at that
	/// moment.
	/// </summary>
	private void ApplyCategory()
	{
		// Index 2 calls zfy. Any other index, including -1 when nothing is
		// selected, makes no call.
		switch (CategoryBox.SelectedIndex)
		{
		default:
			return;
		case 0:
			_viewModel.zfw();
			return;
		case 1:
			_viewModel.zfx();
			return;
		case 2:
			_viewModel.zfy();
			break;
		}
	}

	private void ToggleStatus()
	{
		_viewModel.zfv();
		// Uses the same read-back test as ToggleAll, applied to yhp after zfv.
		StatusToggle.IsChecked = new bool?(_viewModel.yhp.Value == StringLookup.elq(1164364822));
	}

	private void ApplyRegion()
	{
		// Indices 0, 1 and 2 call zfz, zga and zgb; any other index, including -1 with nothing
		// selected, makes no call.
		switch (RegionBox.SelectedIndex)
		{
		default:
			return;
		case 0:
			_viewModel.zfz();
			return;
		case 1:
			_viewModel.zga();
			return;
		case 2:
			_viewModel.zgb();
			break;
		}
	}

	private sealed partial class AllToggleContext
	{
		/// <summary>
		/// OnAllToggleChanged sets Owner and Args before queueing omt, which reads them later on
		/// the dispatcher.
		/// </summary>
		public DualFilterView Owner;

		public SelectionEventArgs Args;

		public void omt()
		{
			// Uses the same string test as ToggleAll, so both directions agree on what counts as
			// checked.
			Owner.AllToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class CategoryContext
	{
		public DualFilterView Owner;

		public SelectionEventArgs Args;

		public void omw()
		{
			// The Key becomes the index directly; a Key of -1 leaves nothing selected.
			Owner.CategoryBox.SelectedIndex = Args.Key;
		}
	}

	private sealed partial class StatusToggleContext
	{
		public DualFilterView Owner;

		public SelectionEventArgs Args;

		public void onc()
		{
			Owner.StatusToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class RegionContext
	{
		public DualFilterView Owner;

		public SelectionEventArgs Args;

		public void onf()
		{
			Owner.RegionBox.SelectedIndex = Args.Key;
		}
	}

	private sealed partial class StatusSelectionContext
	{
		public DualFilterView Owner;

		public SelectionEventArgs Args;

		public void oni()
		{
			// Identical to StatusToggleContext.onc, so either event sets StatusToggle.
			Owner.StatusToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class RegionSelectionContext
	{
		public DualFilterView Owner;

		public SelectionEventArgs Args;

		public void onl()
		{
			// Identical to RegionContext.onf, so either event sets RegionBox.
			Owner.RegionBox.SelectedIndex = Args.Key;
		}
	}
}
