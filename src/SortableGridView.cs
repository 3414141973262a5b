/*
 * Shows two data grids filled from the aircraft data and lets the keyboard sort and reorder their
 * columns, saving each grid's layout under its own options. On load the saved layouts are restored
 * first. The dispatcher then fills the grids, titles the window and focuses one grid depending on
 * whether the aircraft is on the ground. Both key handlers follow the same steps and differ only
 * in the grid options they save to and the element Tab focuses. Unloading saves both layouts
 * again.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App.Views
{
	/// <summary>
	/// SortableGridView.xaml 的交互逻辑
	/// </summary>
	public sealed partial class SortableGridView : UserControl
	{
		private AircraftData aircraftData;

		public SortableGridView()
		{
			InitializeComponent();
		}

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			AircraftData data = ServiceLocator.GetAircraftData();
			if (data != null)
			{
				aircraftData = data;
			}
			// Layouts are restored before any items are bound; binding happens later in the posted
			// FillGrids.
			DataGridHelper.RestoreLayout(FirstGrid, GridSortOptions.ForFirstGrid());
			DataGridHelper.RestoreLayout(SecondGrid, GridSortOptions.ForSecondGrid());
			Dispatcher.InvokeAsync(FillGrids);
		}

		private void OnFirstGridPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Keys are ignored unless a DataGrid raised the event and it has a current column,
			// since every command acts on that column.
			if (!(sender is DataGrid dataGrid) || dataGrid.CurrentColumn == null)
			{
				return;
			}
			DataGridColumn currentColumn = dataGrid.CurrentColumn;
			int num = dataGrid.Columns.IndexOf(currentColumn);
			if (e.Key == Key.A)
			{
				DataGridHelper.SortByColumn(dataGrid, currentColumn, ListSortDirection.Ascending);
				Dialogs.ShowNotice($"{currentColumn.Header}{StringLookup.elq(1164230206)}", true, false);
				DataGridHelper.SaveLayout(dataGrid, GridSortOptions.ForFirstGrid());
			}
			if (e.Key == Key.D)
			{
				DataGridHelper.SortByColumn(dataGrid, currentColumn, ListSortDirection.Descending);
				Dialogs.ShowNotice($"{currentColumn.Header}{StringLookup.elq(1164227033)}", true, false);
				DataGridHelper.SaveLayout(dataGrid, GridSortOptions.ForFirstGrid());
			}
			// The move happens only when a neighbour exists. The notice shows the new 1-based
			// position: index 2 moved left lands at index 1 and shows 2.
			if (e.Key == Key.L && num > 0)
			{
				DataGridHelper.MoveColumn(dataGrid, currentColumn, num - 1);
				Dialogs.ShowNotice($"{currentColumn.Header}{StringLookup.elq(1164227059)}{num}", true, false);
				DataGridHelper.SaveLayout(dataGrid, GridSortOptions.ForFirstGrid());
			}
			// The same bound applies on the right: index 2 of 5 columns moves to index 3, and the
			// notice shows num + 2 = 4.
			if (e.Key == Key.R && num < dataGrid.Columns.Count - 1)
			{
				DataGridHelper.MoveColumn(dataGrid, currentColumn, num + 1);
				Dialogs.ShowNotice($"{currentColumn.Header}{StringLookup.elq(1164227059)}{num + 2}", true, false);
				DataGridHelper.SaveLayout(dataGrid, GridSortOptions.ForFirstGrid());
			}
			// Tab pressed on a cell is marked handled and sends focus to GridTab, so the grid does
			// not process it itself.
			if (e.Key == Key.Tab && e.OriginalSource is DataGridCell)
			{
				e.Handled = true;
				GridTab.Focus();
			}
		}

		private void OnSecondGridPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (!(sender is DataGrid dataGrid) || dataGrid.CurrentColumn == null)
			{
				return;
			}
			DataGridColumn currentColumn = dataGrid.CurrentColumn;
			int num = dataGrid.Columns.IndexOf(currentColumn);
			if (e.Key == Key.A)
			{
				DataGridHelper.SortByColumn(dataGrid, currentColumn, ListSortDirection.Ascending);
				Dialogs.ShowNotice($"{currentColumn.Header}{StringLookup.elq(1164230206)}", true, false);
				DataGridHelper.SaveLayout(dataGrid, GridSortOptions.ForSecondGrid());
			}
			if (e.Key == Key.D)
			{
				DataGridHelper.SortByColumn(dataGrid, currentColumn, ListSortDirection.Descending);
				Dialogs.ShowNotice($"{currentColumn.Header}{StringLookup.elq(1164227033)}", true, false);
				DataGridHelper.SaveLayout(dataGrid, GridSortOptions.ForSecondGrid());
			}
			if (e.Key == Key.L && num > 0)
			{
				DataGridHelper.MoveColumn(dataGrid, currentColumn, num - 1);
				Dialogs.ShowNotice($"{currentColumn.Header}{StringLookup.elq(1164227059)}{num}", true, false);
				DataGridHelper.SaveLayout(dataGrid, GridSortOptions.ForSecondGrid());
			}
			if (e.Key == Key.R && num < dataGrid.Columns.Count - 1)
			{
				DataGridHelper.MoveColumn(dataGrid, currentColumn, num + 1);
				Dialogs.ShowNotice($"{currentColumn.Header}{StringLookup.elq(1164227059)}{num + 2}", true, false);
				DataGridHelper.SaveLayout(dataGrid, GridSortOptions.ForSecondGrid());
			}
			if (e.Key == Key.Tab && e.OriginalSource is DataGridCell)
			{
				e.Handled = true;
				SecondTab.Focus();
			}
		}

		/// <summary>
		/// Saves both grids again when the view is unloaded.
		/// </summary>
		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			DataGridHelper.SaveLayout(FirstGrid, GridSortOptions.ForFirstGrid());
			DataGridHelper.SaveLayout(SecondGrid, GridSortOptions.ForSecondGrid());
		}

		private void FillGrids()
		{
			Window window = Window.GetWindow(this);
			FirstGrid.ItemsSource = aircraftData.GetSources().FirstItems();
			SecondGrid.ItemsSource = aircraftData.GetSources().SecondItems();
			bool flag = window != null;
			if (flag)
			{
				window.Title = StringLookup.elq(1164390820);
			}
			// Focus goes to FirstGrid while the state reports OnGround, and to SecondGrid
			// otherwise.
			if (aircraftData.GetState().OnGround)
			{
				FirstGrid.Focus();
			}
			else
			{
				SecondGrid.Focus();
			}
		}
	}
}
