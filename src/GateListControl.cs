/*
 * Lists the gates of an airport from the FSUIPC airports database in a grid and moves the
 * simulator aircraft to the gate the user picks. Typing an airport code and pressing Enter queues
 * LoadAirport on the dispatcher. LoadAirport refills the shared gates collection, records
 * searchedAirport and rebuilds the grid's context menu from deferred gate queries held in small
 * nested context objects. Enter in the grid queues MoveAircraftToSelectedGate, which only acts
 * after a load has set searchedAirport. The A, D, L and R keys sort or move columns and save the
 * layout, which InitializeGrid restores once loaded and again on each collection reset.
 */
namespace App.Views;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using FSUIPC;
/// <summary>
/// Интерфейс для управления воротами для вылетов аэропортов.
/// </summary>
public sealed partial class GateListControl : UserControl
{
  /// <summary>
  /// Коллекция гейтов аэропорта.
  /// </summary>
  private readonly System.Collections.ObjectModel.ObservableCollection<FsGate> gates = new();
  /// <summary>
  /// Контекстное меню для управления вылетами аэропортов.
  /// </summary>
  private readonly ContextMenu contextMenu = new();
  /// <summary>
  /// Данные о самолёте.
  /// </summary>
  private readonly AircraftData aircraftData = ServiceLocator.GetAircraftData();
  /// <summary>
  /// The airport whose gates the grid lists.
  /// </summary>
  private FsAirport searchedAirport;
  /// <summary>
  /// Инициализирует новый экземпляр класса <see cref="GateListControl"/>.
  /// </summary>
  public GateListControl()
  {
    InitializeComponent();
  }
  /// <summary>
  /// Событие загрузки.
  /// </summary>
  /// <param name="sender">Объект-источник.</param>
  /// <param name="e">Данные маршрутизированного события.</param>
  private void OnLoaded(object sender, RoutedEventArgs e)
  {
    // Setup is deferred to ContextIdle priority so that it runs after the dispatcher has finished
    // pending higher-priority work for the newly loaded control, including layout, rather than
    // inside the Loaded event itself.
    Dispatcher.InvokeAsync(new Action(InitializeGrid), System.Windows.Threading.DispatcherPriority.ContextIdle);
  }
  /// <summary>
  /// Событие клавиатуры в поле ввода.
  /// </summary>
  /// <param name="sender">Объект-источник.</param>
  /// <param name="e">Данные события клавиатуры.</param>
  private async void OnAirportCodeKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
  {
    if (e.Key == Key.Enter)
    {
      // The background task only queues LoadAirport back onto the dispatcher, so the actual load
      // runs on the UI thread, where it can read AirportCodeBox and replace the grid's items.
      await Task.Run(new Action(RequestAirportLoad));
    }
  }
  /// <summary>
  /// Событие предварительной обработки клавиатуры в DataGrid.
  /// </summary>
  /// <param name="sender">Объект-источник.</param>
  /// <param name="e">Данные события клавиатуры.</param>
  private async void OnGridPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
  {
    // Every shortcut needs a current column; when the grid has none, no key here is handled and
    // the grid processes it normally.
    if ((sender is DataGrid grid) && (grid.CurrentColumn is DataGridColumn column))
    {
      // The zero-based position of the current column is used both to bound the L and R moves and
      // to build the spoken column number.
      int columnIndex = grid.Columns.IndexOf(column);
      if (e.Key == Key.Enter)
      {
        // Marking Enter handled keeps the grid's own Enter handling from running as well; the move
        // itself is queued through the dispatcher by RequestMoveAircraft.
        e.Handled = true;
        await Task.Run(new Action(RequestMoveAircraft));
      }
      if (e.Key == Key.A)
      {
        e.Handled = true;
        DataGridHelper.SortByColumn(grid, column, System.ComponentModel.ListSortDirection.Ascending);
        Dialogs.ShowNotice(String.Concat(column.Header, ".Упорядочено по возрастанию."), true, false);
        // Each sort or column move saves the layout straight away, so RestoreLayout in
        // InitializeGrid and on collection reset brings it back.
        DataGridHelper.SaveLayout(grid, GridSortOptions.eqa());
      }
      if (e.Key == Key.D)
      {
        e.Handled = true;
        DataGridHelper.SortByColumn(grid, column, System.ComponentModel.ListSortDirection.Descending);
        Dialogs.ShowNotice(String.Concat(column.Header, ".Упорядочено по убыванию."), true, false);
        DataGridHelper.SaveLayout(grid, GridSortOptions.eqa());
      }
      // Index 0 is already the leftmost column, so L does nothing there.
      if (e.Key == Key.L && columnIndex > 0)
      {
        DataGridHelper.MoveColumn(grid, column, columnIndex - 1);
        // The announced number is the new one-based position: a column at index 2 moves to index
        // 1, which is position 2, so columnIndex itself is spoken.
        Dialogs.ShowNotice(String.Concat(column.Header, ". Столбец номер ", columnIndex), true, false);
        DataGridHelper.SaveLayout(grid, GridSortOptions.eqa());
      }
      // R is bounded by the last index. For example, a column at index 2 moves to index 3 and is
      // announced as position 4.
      if (e.Key == Key.R && columnIndex < grid.Columns.Count - 1)
      {
        DataGridHelper.MoveColumn(grid, column, columnIndex + 1);
        Dialogs.ShowNotice(String.Concat(column.Header, ". Столбец номер ", columnIndex + 2), true, false);
        DataGridHelper.SaveLayout(grid, GridSortOptions.eqa());
      }
      else if (e.Key == Key.Tab && e.OriginalSource is DataGridCell)
      {
        e.Handled = true;
        this.AirportCodeBox.Focus();
      }
    }
  }
  /// <summary>
  /// Обрабатывает изменения контекстного меню.
  /// </summary>
  /// <param name="airport">Аэропорт.</param>
  private void AddAirportMenu(FsAirport airport)
  {
    var context = new AirportMenuContext()
    {
      Owner = this
    };
    // Both label lists are sorted in place so the per-name menu items appear in alphabetical
    // order.
    List<string> names = AirportLabels.evj(airport);
    List<string> sortedNames = AirportLabels.evk(airport);
    names.Sort();
    sortedNames.Sort();
    // These Where calls build deferred queries over the gates collection. Any() and Count() re-run
    // them each time, and click handlers that enumerate them later see the collection as it is at
    // that moment.
    context.ArrivalGates = this.gates.Where(GatePredicates.Instance.IsArrivalGate);
    context.DepartureGates = this.gates.Where(GatePredicates.Instance.IsDepartureGate);
    context.ParkedGates = this.gates.Where(GatePredicates.Instance.IsParkedGate);
    context.AllGates = this.gates.Where(GatePredicates.Instance.IsClosedGate);
    var menu = new MenuItem()
    {
      Header = "Вылеты из аэропорта"
    };
    // The submenu is attached only when at least one name or gate group exists; otherwise nothing
    // is added to the context menu.
    if (names.Any() || sortedNames.Any() || context.ArrivalGates.Any() || context.DepartureGates.Any() || context.ParkedGates.Any() || context.AllGates.Any())
    {
      foreach (var name in names)
      {
        var nameContext = new AirportNameContext()
        {
          Context = context,
          Name = name
        };
        var itemContext = new NameItemGatesContext()
        {
          Name = nameContext
        };
        // Each name gets its own query, filtered by the Matches method of that name's context
        // object.
        itemContext.Gates = this.gates.Where(itemContext.Name.Matches);
        if (itemContext.Gates.Any())
        {
          // An item is added only when the name matches at least one gate and none of the matching
          // gates passes IsUnoccupiedGate. The count in the header is the number of matching
          // gates.
          if (!itemContext.Gates.Where(GatePredicates.Instance.IsUnoccupiedGate).Any())
          {
            var item = new MenuItem()
            {
              Header = String.Concat("Назначить борт №1299  в ", itemContext.Name.Name, " (", itemContext.Gates.Count(), ")")
            };
            item.Click += itemContext.OnClick;
            menu.Items.Add(item);
          }
        }
      }
      // The names from the second label list get items whenever they match any gate, with no
      // unoccupied-gate condition.
      foreach (var name in sortedNames)
      {
        var nameContext = new SortedNameContext()
        {
          Context = context,
          Name = name
        };
        var itemContext = new SortedNameItemContext()
        {
          Context = nameContext
        };
        itemContext.Gates = this.gates.Where(itemContext.Context.Matches);
        if (itemContext.Gates.Any())
        {
          var item = new MenuItem()
          {
            Header = String.Concat("Назначить борт №1299  в ", itemContext.Context.Name, " (", itemContext.Gates.Count(), ")")
          };
          item.Click += itemContext.OnClick;
          menu.Items.Add(item);
        }
      }
      // The group items follow the name items, each shown only when its query returns at least one
      // gate, with that count in its header.
      if (context.AllGates.Any())
      {
        var item = new MenuItem()
        {
          Header = String.Concat("Вернуть борт №1299  в исходные ворота (", context.AllGates.Count(), ")")
        };
        item.Click += context.OnAllGatesClick;
        menu.Items.Add(item);
      }
      if (context.ArrivalGates.Any())
      {
        var item = new MenuItem()
        {
          Header = String.Concat("Пригнать борт №1299 в аэропорт назначения (", context.ArrivalGates.Count(), ")")
        };
        item.Click += context.OnArrivalGatesClick;
        menu.Items.Add(item);
      }
      if (context.DepartureGates.Any())
      {
        var item = new MenuItem()
        {
          Header = String.Concat("Сообщить о готовности пассажиров для рейсов за пределами этого аэропорта (", context.DepartureGates.Count(), ")")
        };
        item.Click += context.OnDepartureGatesClick;
        menu.Items.Add(item);
      }
      if (context.ParkedGates.Any())
      {
        var item = new MenuItem()
        {
          Header = String.Concat("Сообщить о готовности пассажиров для вылетов из этого аэропорта (", context.ParkedGates.Count(), ")")
        };
        item.Click += context.OnParkedGatesClick;
        menu.Items.Add(item);
      }
      // Once filled, the submenu is appended to the shared context menu, which LoadAirport clears
      // before each rebuild.
      this.contextMenu.Items.Add(menu);
    }
  }
  /// <summary>
  /// Обрабатывает изменения контекстного меню.
  /// </summary>
  private void AddFirstFilterItem()
  {
    var context = new FirstFilterContext()
    {
      Owner = this
    };
    // The item is created only when the IsFourthFilterGate query returns gates; the same query is
    // counted again for the header.
    context.Gates = this.gates.Where(GatePredicates.Instance.IsFourthFilterGate);
    if (context.Gates.Count() > 0)
    {
      var item = new MenuItem()
      {
        Header = String.Concat("Начать обслуживание борта №1299  для всех пунктов (", context.Gates.Count(), ")")
      };
      item.Click += context.OnClick;
      this.contextMenu.Items.Add(item);
    }
  }
  /// <summary>
  /// Обрабатывает изменения контекстного меню.
  /// </summary>
  private void AddSecondFilterItem()
  {
    var context = new SecondFilterContext()
    {
      Owner = this
    };
    context.Gates = this.gates.Where(GatePredicates.Instance.IsInboundGate);
    if (context.Gates.Count() > 0)
    {
      var item = new MenuItem()
      {
        Header = String.Concat("Начать обслуживание борта №1299 для пассажиров из этого аэропорта (", context.Gates.Count(), ")")
      };
      item.Click += context.OnClick;
      this.contextMenu.Items.Add(item);
    }
  }
  /// <summary>
  /// Обрабатывает изменения контекстного меню.
  /// </summary>
  /// <param name="airport">Аэропорт.</param>
  private void AddGateMenu(FsAirport airport)
  {
    var context = new GateMenuContext()
    {
      Owner = this
    };
    // Only the evk label list is used here, and it is not sorted, so its items keep the order the
    // list was returned in.
    List<string> names = AirportLabels.evk(airport);
    context.ArrivalGates = this.gates.Where(GatePredicates.Instance.IsSecondArrivalGate);
    context.DepartureGates = this.gates.Where(GatePredicates.Instance.IsSecondParkedGate);
    context.ParkedGates = this.gates.Where(GatePredicates.Instance.IsSecondClosedGate);
    context.ClosedGates = this.gates.Where(GatePredicates.Instance.IsSecondOccupiedGate);
    context.ReservedGates = this.gates.Where(GatePredicates.Instance.IsSecondReservedGate);
    var menu = new MenuItem()
    {
      Header = "Вылеты в аэропорт"
    };
    // The same rule as the departure submenu applies here: the submenu is added only when some
    // name or group is non-empty.
    if (context.DepartureGates.Any() || context.ParkedGates.Any() || context.ClosedGates.Any() || names.Any() || context.ArrivalGates.Any() || context.ReservedGates.Any())
    {
      foreach (var name in names)
      {
        var nameContext = new NameItemContext()
        {
          Context = context,
          Name = name
        };
        var itemContext = new NameMenuContext()
        {
          Context = nameContext
        };
        // The filter is the Matches method of the NameItemContext, which holds this
        // GateMenuContext.
        itemContext.Gates = this.gates.Where(itemContext.Context.Matches);
        if (itemContext.Gates.Any())
        {
          var item = new MenuItem()
          {
            Header = String.Concat("Назначить борт №1299  в ", itemContext.Context.Name, " (", itemContext.Gates.Count(), ")")
          };
          item.Click += itemContext.OnClick;
          menu.Items.Add(item);
        }
      }
      if (context.ArrivalGates.Any())
      {
        var item = new MenuItem()
        {
          Header = String.Concat("Вернуть борт №1299  в исходные ворота (", context.ArrivalGates.Count(), ")")
        };
        item.Click += context.OnArrivalGatesClick;
        menu.Items.Add(item);
      }
      if (context.ReservedGates.Any())
      {
        var item = new MenuItem()
        {
          Header = String.Concat("Вернуть борт №1299  в исходный аэропорт (", context.ReservedGates.Count(), ")")
        };
        item.Click += context.OnReservedGatesClick;
        menu.Items.Add(item);
      }
      if (context.DepartureGates.Any())
      {
        var item = new MenuItem()
        {
          Header = String.Concat("Пригнать борт №1299 в аэропорт назначения (", context.DepartureGates.Count(), ")")
        };
        item.Click += context.OnDepartureGatesClick;
        menu.Items.Add(item);
      }
      if (context.ParkedGates.Any())
      {
        var item = new MenuItem()
        {
          Header = String.Concat("Сообщить о готовности пассажиров для рейсов за пределами этого аэропорта (", context.ParkedGates.Count(), ")")
        };
        item.Click += context.OnParkedGatesClick;
        menu.Items.Add(item);
      }
      if (context.ClosedGates.Any())
      {
        var item = new MenuItem()
        {
          Header = String.Concat("Сообщить о готовности пассажиров для вылетов в этот аэропорт (", context.ClosedGates.Count(), ")")
        };
        item.Click += context.OnClosedGatesClick;
        menu.Items.Add(item);
      }
      this.contextMenu.Items.Add(menu);
    }
  }
  /// <summary>
  /// Обрабатывает изменения контекстного меню.
  /// </summary>
  private void AddThirdFilterItem()
  {
    var context = new ThirdFilterContext()
    {
      Owner = this
    };
    // The service-ending items (third, fourth, fifth) each wrap one predicate query and add a
    // top-level item only when that query returns gates.
    context.Gates = this.gates.Where(GatePredicates.Instance.IsThirdGate);
    if (context.Gates.Any())
    {
      var item = new MenuItem()
      {
        Header = String.Concat("Закончить обслуживание борта №1299  для всех пунктов (", context.Gates.Count(), ")")
      };
      item.Click += context.OnClick;
      this.contextMenu.Items.Add(item);
    }
  }
  /// <summary>
  /// Обрабатывает изменения контекстного меню.
  /// </summary>
  private void AddFourthFilterItem()
  {
    var context = new FourthFilterContext()
    {
      Owner = this
    };
    context.Gates = this.gates.Where(GatePredicates.Instance.IsFourthGate);
    if (context.Gates.Any())
    {
      var item = new MenuItem()
      {
        Header = String.Concat("Закончить обслуживание борта №1299 для пассажиров из этого аэропорта (", context.Gates.Count(), ")")
      };
      item.Click += context.OnClick;
      this.contextMenu.Items.Add(item);
    }
  }
  /// <summary>
  /// Обрабатывает изменения контекстного меню.
  /// </summary>
  private void AddFifthFilterItem()
  {
    var context = new FifthFilterContext()
    {
      Owner = this
    };
    context.Gates = this.gates.Where(GatePredicates.Instance.IsFifthGate);
    if (context.Gates.Any())
    {
      var item = new MenuItem()
      {
        Header = String.Concat("Закончить обслуживание борта №1299 для пассажиров в этот аэропорт (", context.Gates.Count(), ")")
      };
      item.Click += context.OnClick;
      this.contextMenu.Items.Add(item);
    }
  }
  /// <summary>
  /// Настраивает таблицу и переводит фокус в поле ввода.
  /// </summary>
  private void InitializeGrid()
  {
    // The layout saved by the sort and column keys is applied here, before the handler below
    // starts restoring it again on each reset.
    DataGridHelper.RestoreLayout(this.GatesGrid, GridSortOptions.eqa());
    // Subscribing here, after the first restore, means each Clear in LoadAirport triggers a
    // restore of the saved layout.
    this.gates.CollectionChanged += this.OnGatesCollectionChanged;
    // The control may be hosted without a window, so the title is set only when one is found.
    var window = Window.GetWindow(this);
    if (window != null)
    {
      window.Title = "Вылеты из аэропортов. Гейты и NPC";
    }
    this.AirportCodeBox.Focus();
  }
  /// <summary>
  /// Событие изменения коллекции гейтов.
  /// </summary>
  /// <param name="sender">Объект-источник.</param>
  /// <param name="e">Данные события изменения коллекции.</param>
  private void OnGatesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
  {
    // Only Reset is handled, which is what Clear raises. The individual Add notifications that
    // follow do not restore the layout.
    if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
    {
      DataGridHelper.RestoreLayout(this.GatesGrid, GridSortOptions.eqa());
    }
  }
  /// <summary>
  /// Загружает гейты аэропорта по введенному коду.
  /// </summary>
  private void RequestAirportLoad()
  {
    Dispatcher.InvokeAsync(new Action(LoadAirport));
  }
  /// <summary>
  /// Загружает гейты аэропорта по введенному коду.
  /// </summary>
  private void LoadAirport()
  {
    // The entered code is upper-cased before the lookup in the airports database. A null result
    // means no airport matched and leads to the not-found notice.
    var airport = FSUIPCConnection.AirportsDatabase.Airports[this.AirportCodeBox.Text.ToUpper()];
    if (airport != null)
    {
      airport.LoadComponents(AirportComponents.Gates);
      // The gates are loaded even without a simulator connection. The reference location is set
      // only while FSUIPC is open.
      if (FSUIPCConnection.IsOpen)
      {
        airport.SetReferenceLocation(AirportComponents.Gates);
      }
      // The grid is detached while the collection is cleared and refilled, then reattached, so it
      // picks up the complete list at once.
      this.GatesGrid.ItemsSource = null;
      this.gates.Clear();
      foreach (var gate in airport.Gates)
      {
        this.gates.Add(gate);
      }
      this.GatesGrid.ItemsSource = this.gates;
      // Recording the airport here is what lets MoveAircraftToSelectedGate resolve the selected
      // gate later.
      this.searchedAirport = airport;
      this.GatesGrid.SelectedIndex = 0;
      this.GatesGrid.Focus();
      Dialogs.ShowNotice(String.Concat(this.gates.Count, " вылетов загружено из этого аэропорта. Используйте свойства, меню и клавиша навигации для изучения деталей."), false, false);
      // The menu is rebuilt on every successful load. The call order fixes the menu order: the two
      // submenus, then the third, second, fourth, fifth and first filter items.
      this.contextMenu.Items.Clear();
      AddAirportMenu(airport);
      AddGateMenu(airport);
      AddThirdFilterItem();
      AddSecondFilterItem();
      AddFourthFilterItem();
      AddFifthFilterItem();
      AddFirstFilterItem();
      // The grid's ContextMenu is assigned only when at least one item was added. With no items,
      // the grid's ContextMenu property is not changed here.
      if (this.contextMenu.Items.Count > 0)
      {
        AutomationProperties.SetName(this.contextMenu, "Контекстное меню управления вылетами из аэропорта.");
        this.GatesGrid.ContextMenu = this.contextMenu;
      }
    }
    else
    {
      Dialogs.ShowNotice("Аэропорт не обнаружен. Измените код, проверьте подключение FSUIPC или воспользуйтесь картой для выбора аэропорта.", false, false);
    }
  }
  /// <summary>
  /// Перемещает борт №1299  к выбранному гейту.
  /// </summary>
  private void RequestMoveAircraft()
  {
    Dispatcher.InvokeAsync(new Action(MoveAircraftToSelectedGate));
  }
  /// <summary>
  /// Перемещает борт №1299  к выбранному гейту.
  /// </summary>
  private void MoveAircraftToSelectedGate()
  {
    // Does nothing unless a gate row is selected, and returns silently if no airport has been
    // loaded.
    if (this.GatesGrid.SelectedItem is FsGate selectedGate)
    {
      // The airport is the one the grid was filled from, and the gate is resolved by ID within
      // that airport.
      var airport = this.searchedAirport;
      if (airport == null)
      {
        return;
      }
      // The selected row's ID is looked up again in the loaded airport's gate list, and that
      // instance is the one that receives the move.
      airport.LoadComponents(AirportComponents.Gates);
      var gate = airport.Gates[selectedGate.ID.ToString()];
      // The connection is checked before the aircraft state is read, so the ground check runs only
      // while FSUIPC is open.
      if (!FSUIPCConnection.IsOpen)
      {
        Dialogs.ShowNotice("Вы не подключены к симулятору.", true, false);
        return;
      }
      if (!this.aircraftData.GetState().OnGround)
      {
        Dialogs.ShowNotice("перемещение борта №1299  возможно только на земле.", true, false);
        return;
      }
      // The move is reached only after a gate is selected, an airport is loaded, the connection is
      // open and the aircraft reports OnGround.
      gate.MoveAircraftHere(false);
    }
  }
  private sealed partial class FourthFilterContext
  {
    /// <summary>
    /// Owner and Gates are set by AddFourthFilterItem before the item's Click is wired to this
    /// context.
    /// </summary>
    public GateListControl Owner;
    public IEnumerable<FsGate> Gates;
  }
  private sealed partial class FirstFilterContext
  {
    public GateListControl Owner;
    public IEnumerable<FsGate> Gates;
  }
  private sealed partial class GatePredicates
  {
    /// <summary>
    /// One shared instance whose predicate methods are passed as Where filters in every menu
    /// builder.
    /// </summary>
    public static readonly GatePredicates Instance = new();
  }
  private sealed partial class AirportMenuContext
  {
    /// <summary>
    /// Owner is set at creation, and the four group queries are filled in by AddAirportMenu before
    /// any item is built.
    /// </summary>
    public GateListControl Owner;
    public IEnumerable<FsGate> AllGates;
    public IEnumerable<FsGate> ArrivalGates;
    public IEnumerable<FsGate> DepartureGates;
    public IEnumerable<FsGate> ParkedGates;
  }
  private sealed partial class FifthFilterContext
  {
    public GateListControl Owner;
    public IEnumerable<FsGate> Gates;
  }
  private sealed partial class SecondFilterContext
  {
    public GateListControl Owner;
    public IEnumerable<FsGate> Gates;
  }
  private sealed partial class NameItemContext
  {
    /// <summary>
    /// Pairs one label name with the arrival-side GateMenuContext; its Matches method filters the
    /// gates for that name's item.
    /// </summary>
    public string Name;
    public GateMenuContext Context;
  }
  private sealed partial class NameItemGatesContext
  {
    /// <summary>
    /// Holds the query of gates matching one departure-side name together with the name context
    /// that produced it.
    /// </summary>
    public IEnumerable<FsGate> Gates;
    public AirportNameContext Name;
  }
  private sealed partial class ThirdFilterContext
  {
    public GateListControl Owner;
    public IEnumerable<FsGate> Gates;
  }
  private sealed partial class SortedNameItemContext
  {
    /// <summary>
    /// Gates is assigned from the Matches filter of the SortedNameContext stored in Context.
    /// </summary>
    public IEnumerable<FsGate> Gates;
    public SortedNameContext Context;
  }
  private sealed partial class NameMenuContext
  {
    public IEnumerable<FsGate> Gates;
    public NameItemContext Context;
  }
  private sealed partial class SortedNameContext
  {
    public string Name;
    public AirportMenuContext Context;
  }
  private sealed partial class GateMenuContext
  {
    /// <summary>
    /// Five deferred gate queries built by AddGateMenu, each backing at most one menu item.
    /// </summary>
    public GateListControl Owner;
    public IEnumerable<FsGate> ArrivalGates;
    public IEnumerable<FsGate> ReservedGates;
    public IEnumerable<FsGate> DepartureGates;
    public IEnumerable<FsGate> ParkedGates;
    public IEnumerable<FsGate> ClosedGates;
  }
  private sealed partial class AirportNameContext
  {
    /// <summary>
    /// Links a name from the first label list to the shared AirportMenuContext built in
    /// AddAirportMenu.
    /// </summary>
    public string Name;
    public AirportMenuContext Context;
  }
}
