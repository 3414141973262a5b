/*
 * The view pairs a navigation tree with a content host. On load it builds a tree exporter over
 * NavigationTree and queues the remaining setup on the dispatcher, which sets the window title,
 * fills the page map and runs the tree helpers. Selecting a tree item looks up its Name in the
 * page map and shows what that entry yields. Three routed commands carry the F2, F3 and F4
 * gestures, and their handlers focus the search box, focus the tree, or click the reset button.
 * Enter in the search box hands the text and the page map to the exporter, and reset undoes that
 * and clears the box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace App.Views
{
    public sealed partial class TreeNavigationView : UserControl
    {
        public TreeNavigationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The F2 gesture is stored on the command itself, so the key runs it wherever a
        /// CommandBinding for the command sits on the route; name and text come from
        /// StringLookup.elq under two different keys.
        /// </summary>
        public static readonly RoutedUICommand FocusSearchCommand=new RoutedUICommand(StringLookup.elq(1164326422),StringLookup.elq(1164326447),typeof(TreeNavigationView),new InputGestureCollection(){new KeyGesture(Key.F2) });
        public static readonly RoutedUICommand FocusTreeCommand=new RoutedUICommand(StringLookup.elq(1164323272),StringLookup.elq(1164323296),
        typeof(TreeNavigationView),new InputGestureCollection{ new KeyGesture(Key.F3)});
        /// <summary>
        /// Name and text here are read with the same key, so both hold the same string.
        /// </summary>
        public static readonly RoutedUICommand PressResetCommand=new RoutedUICommand(StringLookup.elq(1164323203),StringLookup.elq(1164323203),
        typeof(TreeNavigationView),new InputGestureCollection{new KeyGesture(Key.F4)});
        
        /// <summary>
        /// Stays null until OnLoaded runs, so the search and reset handlers depend on the control
        /// having been loaded first.
        /// </summary>
        private TreeExporter treeExporter;
        /// <summary>
        /// Set to true after a search and to false only after a reset whose exporter call did not
        /// throw.
        /// </summary>
        private bool isSearchActive;
        TreeHelper treeHelper=new TreeHelper();
        /// <summary>
        /// Keys must match TreeViewItem.Name values, because OnSelectedItemChanged looks items up
        /// by Name. RegisterPages writes through the indexer, so a repeated key replaces the
        /// earlier entry instead of throwing.
        /// </summary>
        readonly Dictionary<string,PageDescriptor>pages=new();
        /// <summary>
        /// Starts empty and is replaced wholesale by the list treeHelper.ypa returns in
        /// OnTreeLoaded.
        /// </summary>
        List<TreeViewItem>treeItems = new();

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is removed and
        /// re-added to a visual tree. Each time, a new exporter replaces the old one and
        /// OnTreeLoaded is queued again.
        /// </summary>
        private async void OnLoaded(object sender, RoutedEventArgs e) {
            treeExporter = new(NavigationTree);
            treeExporter.hxd();
            // InvokeAsync queues OnTreeLoaded on the dispatcher instead of calling it inline. The
            // returned operation is not awaited, so OnLoaded returns before that setup runs.
            Dispatcher.InvokeAsync(OnTreeLoaded);
        }

        /// <summary>
        /// Stores 35 entries. Each one constructs its view right away, not when the item is
        /// selected, and passes the view, an array of lookup strings (two to eight of them) and an
        /// optional third string to DataGridHelper.dwt. Calling it again builds fresh views and
        /// overwrites the same keys, so the dictionary does not grow.
        /// </summary>
        private void RegisterPages() {

        pages[StringLookup.elq(1164203118)] = DataGridHelper.dwt(
        new ToggleView3(),new[]{StringLookup.elq(1164357576), StringLookup.elq(1164203028), StringLookup.elq(1164203046)}
        ,null);
        pages[StringLookup.elq(1164203969)] = DataGridHelper.dwt(
        new ModeSelectorView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164203028), StringLookup.elq(1164441061)}
        ,null);
        pages[StringLookup.elq(1164204003)] = DataGridHelper.dwt(
        new ChannelToggleView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164203028), StringLookup.elq(1164203911)}
        ,null);
        pages[StringLookup.elq(1164203933)] = DataGridHelper.dwt(
        new CheckPanel(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164203028), StringLookup.elq(1164322979), StringLookup.elq(1164372640), StringLookup.elq(1164433978)}
        ,null);
        pages[StringLookup.elq(1164203967)] = DataGridHelper.dwt(
        new ToggleView2(),new[]{StringLookup.elq(1164203873), StringLookup.elq(1164322979), StringLookup.elq(1164372640), StringLookup.elq(1164203898)}
        ,null);
        pages[StringLookup.elq(1164203780)] = DataGridHelper.dwt(
        new SingleTogglePanel(),new[]{StringLookup.elq(1164203873), StringLookup.elq(1164203812), StringLookup.elq(1164322946)}
        ,null);
        pages[StringLookup.elq(1164203833)] = DataGridHelper.dwt(
        new ConfigurationPanel(),new[]{StringLookup.elq(1164203873), StringLookup.elq(1164336296), StringLookup.elq(1164203730)}
        ,null);
        pages[StringLookup.elq(1164203752)] = DataGridHelper.dwt(
        new StatusPanel3(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164323164), StringLookup.elq(1164323176)}
        ,null);
        pages[StringLookup.elq(1164203653)] = DataGridHelper.dwt(
        new ToggleView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164203689), StringLookup.elq(1164203711)}
        ,null);
        // Of all the entries, only this one passes a non-null third argument to
        // DataGridHelper.dwt.
        pages[StringLookup.elq(1164203594)] = DataGridHelper.dwt(
        new TabbedShellView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164322946), StringLookup.elq(1164374011), StringLookup.elq(1164440768), StringLookup.elq(1164433978)}
        ,StringLookup.elq(1164203626));
        pages[StringLookup.elq(1164203642)] = DataGridHelper.dwt(
        new SelectionPanel(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164203542)}
        ,null);
        pages[StringLookup.elq(1164203557)] = DataGridHelper.dwt(
        new ModeSwitcherView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164200392), StringLookup.elq(1164323022), StringLookup.elq(1164200408)}
        ,null);
        pages[StringLookup.elq(1164200433)] = DataGridHelper.dwt(
        new TogglePanel2(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164200342)}
        ,null);
        pages[StringLookup.elq(1164200362)] = DataGridHelper.dwt(
        new MainTabView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164322862), StringLookup.elq(1164372640), StringLookup.elq(1164200392)}
        ,null);
        pages[StringLookup.elq(1164200262)] = DataGridHelper.dwt(
        new ToggleOptionsView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164324286)}
        ,null);
        pages[StringLookup.elq(1164200294)] = DataGridHelper.dwt(
        new MainPage3(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164324030), StringLookup.elq(1164322965), StringLookup.elq(1164322946), StringLookup.elq(1164323921)}
        ,null);
        pages[StringLookup.elq(1164200198)] = DataGridHelper.dwt(
        new ComboPairView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164214794), StringLookup.elq(1164324002), StringLookup.elq(1164200234), StringLookup.elq(1164324014)}
        ,null);
        pages[StringLookup.elq(1164200248)] = DataGridHelper.dwt(
        new ValidatedInputPanel(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164323022), StringLookup.elq(1164200158), StringLookup.elq(1164200176)}
        ,null);
        pages[StringLookup.elq(1164200191)] = DataGridHelper.dwt(
        new ToggleGridView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164200099), StringLookup.elq(1164323022)}
        ,null);
        pages[StringLookup.elq(1164200112)] = DataGridHelper.dwt(
        new FilterPanel2(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164322965), StringLookup.elq(1164200015)}
        ,null);
        pages[StringLookup.elq(1164200029)] = DataGridHelper.dwt(
        new ComboTripleView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164324273)}
        ,null);
        pages[StringLookup.elq(1164200056)] = DataGridHelper.dwt(
        new MainPage2(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164199967), StringLookup.elq(1164199988), StringLookup.elq(1164200901), StringLookup.elq(1164200913), StringLookup.elq(1164203730), StringLookup.elq(1164200922), StringLookup.elq(1164200935)}
        ,null);
        pages[StringLookup.elq(1164200947)] = DataGridHelper.dwt(
        new SwitchPanel(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164200849), StringLookup.elq(1164200861), StringLookup.elq(1164200871), StringLookup.elq(1164200881), StringLookup.elq(1164200769)}
        ,null);
        pages[StringLookup.elq(1164200780)] = DataGridHelper.dwt(
        new SwitchPanelView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164354298), StringLookup.elq(1164323921)}
        ,null);
        pages[StringLookup.elq(1164200806)] = DataGridHelper.dwt(
        new DualFilterView(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164323369), StringLookup.elq(1164318522), StringLookup.elq(1164200769)}
        ,null);
        pages[StringLookup.elq(1164200714)] = DataGridHelper.dwt(
        new TabsPage(),new[]{StringLookup.elq(1164215750), StringLookup.elq(1164200871), StringLookup.elq(1164336296), StringLookup.elq(1164200748), StringLookup.elq(1164200761), StringLookup.elq(1164372640)}
        ,null);
        pages[StringLookup.elq(1164200647)] = DataGridHelper.dwt(
        new TabbedPanelsView(),new[]{StringLookup.elq(1164200675), StringLookup.elq(1164200689), StringLookup.elq(1164323508), StringLookup.elq(1164322832), StringLookup.elq(1164200700), StringLookup.elq(1164200586)}
        ,null);
        pages[StringLookup.elq(1164200601)] = DataGridHelper.dwt(
        new EditorPanel(),new[]{StringLookup.elq(1164200675), StringLookup.elq(1164200627), StringLookup.elq(1164373876), StringLookup.elq(1164200636)}
        ,null);
        pages[StringLookup.elq(1164200525)] = DataGridHelper.dwt(
        new ToggleButtonPanel2(),new[]{StringLookup.elq(1164200675), StringLookup.elq(1164214379), StringLookup.elq(1164200562), StringLookup.elq(1164373190), StringLookup.elq(1164200448), StringLookup.elq(1164200465), StringLookup.elq(1164200487)}
        ,null);
        pages[StringLookup.elq(1164200497)] = DataGridHelper.dwt(
        new AircraftSelectorControl(),new[]{StringLookup.elq(1164200675), StringLookup.elq(1164200636), StringLookup.elq(1164201431)}
        ,null);
        pages[StringLookup.elq(1164201445)] = DataGridHelper.dwt(
        new ToggleBarPanel(),new[]{StringLookup.elq(1164200675), StringLookup.elq(1164349120), StringLookup.elq(1164323186), StringLookup.elq(1164201355), StringLookup.elq(1164373232)}
        ,null);
        pages[StringLookup.elq(1164201364)] = DataGridHelper.dwt(
        new ButtonPanelView(),new[]{StringLookup.elq(1164200675), StringLookup.elq(1164373876), StringLookup.elq(1164201395), StringLookup.elq(1164201283)}
        ,null);
        pages[StringLookup.elq(1164201296)] = DataGridHelper.dwt(
        new ButtonPanel(),new[]{StringLookup.elq(1164201327), StringLookup.elq(1164201339), StringLookup.elq(1164201222), StringLookup.elq(1164372038), StringLookup.elq(1164201237)}
        ,null);
        pages[StringLookup.elq(1164201251)] = DataGridHelper.dwt(
        new DualTabView(),new[]{StringLookup.elq(1164201155), StringLookup.elq(1164322965), StringLookup.elq(1164200748), StringLookup.elq(1164201168)}
        ,null);
        // Last registration; keys here and above must stay distinct or an earlier page is silently
        // replaced.
        pages[StringLookup.elq(1164201183)] = DataGridHelper.dwt(
        new ModeTogglePanel(),new[]{StringLookup.elq(1164201155), StringLookup.elq(1164201209), StringLookup.elq(1164201090), StringLookup.elq(1164372640)}
        ,null);

        }

        /// <summary>
        /// Runs on every selection change, including when the selection is cleared and NewValue is
        /// null.
        /// </summary>
        private void OnSelectedItemChanged(object sender,RoutedPropertyChangedEventArgs<object> e) {
            // Clearing first means a selection with no registered page leaves the host empty
            // instead of still showing the previous page. Examples are a null NewValue, a
            // non-TreeViewItem value, or an item whose Name is not a key.
            ContentHost.Content=null;
            var item=e.NewValue as TreeViewItem;
            // page.yto() is called on each selection, so the host shows whatever that call returns
            // at that moment.
            if(item!=null && pages.TryGetValue(item.Name,out var page))
                ContentHost.Content=page.yto();
        }

        /// <summary>
        /// Order matters within what is shown: pages are registered before the tree is read into
        /// treeItems, and the tree gets focus before treeHelper.dzz runs. OnResetClick repeats that
        /// same dzz-then-focus pair.
        /// </summary>
        private void OnTreeLoaded() {
            var window=Window.GetWindow(this);
            // Window.GetWindow returns null when the control is not hosted inside a Window, and
            // then the title is left unchanged.
            if(window!=null)
            window.Title=StringLookup.elq(1164201043);

            this.RegisterPages();
            treeItems=treeHelper.ypa(NavigationTree);
            TreeLayoutHelper.mes(NavigationTree);
            NavigationTree.Focus();
            this.treeHelper.dzz(NavigationTree);
        }
        
        private void OnFocusSearchExecuted(object sender,System.Windows.Input.ExecutedRoutedEventArgs e) {

            // Keyboard.Focus moves keyboard focus straight to the search box, regardless of where
            // focus was.
            Keyboard.Focus(SearchBox);
        }

        private void OnFocusTreeExecuted(object sender,System.Windows.Input.ExecutedRoutedEventArgs e) {
            Keyboard.Focus(NavigationTree);
        }

        /// <summary>
        /// Raising ClickEvent runs the Click handlers attached to ResetButton, so F4 behaves like
        /// clicking it without any mouse input.
        /// </summary>
        private void OnPressResetExecuted(object sender,System.Windows.Input.ExecutedRoutedEventArgs e) {
            ResetButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }

        private void OnSearchBoxKeyDown(object sender,KeyEventArgs e) {
            // Only Enter is acted on. Other keys are not marked handled and continue to the text
            // box as usual.
            if(Key.Enter==e.Key) {
                // The text goes to the exporter exactly as typed, including an empty string. The
                // full page map is passed with it.
                this.treeExporter.hxd(SearchBox.Text,pages);
                // UpdateLayout forces a layout pass, so changes the exporter made to the tree are
                // measured before focus moves to it.
                NavigationTree.UpdateLayout();
                NavigationTree.Focus();
                // The flag is set even when the search text is empty.
                this.isSearchActive=true;
            }
        }

        /// <summary>
        /// Works the same whether it comes from a real click or from the F4 command.
        /// </summary>
        private void OnResetClick(object sender,RoutedEventArgs e) {
            try {
                // If the exporter throws, the handler returns at once. The search text, tree
                // helper state, focus and isSearchActive are then all left as they were.
                this.treeExporter.hxe();
            } catch (Exception)
            {
                return;
            }

            // Clearing the box before re-running treeHelper.dzz mirrors the order at the end of
            // OnTreeLoaded, so a reset returns the tree to its just-loaded handling.
            SearchBox.Clear();
            this.treeHelper.dzz(NavigationTree);
            NavigationTree.Focus();
            // Cleared only on this path, after every reset step has run.
            this.isSearchActive=false;
        }
    }
}
