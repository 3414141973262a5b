/*
 * Builds the settings window, a tree of pages with a content area beside it. Each page pairs a
 * user control with search keywords and is keyed by the Name of its tree item. Selecting a tree
 * item shows that item's control, and pressing Enter in the search box passes the text, the tree,
 * its items and the page map to TreeHelper. Save-and-exit writes four settings stores before
 * closing, while the close button closes without saving.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using obvanex.Properties;

namespace App.Views
{
	/// <summary>
	/// A control for editing settings.
	/// </summary>
	public sealed partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();

			// Pages are filled before the TreeHelper calls so that the search and tree setup below
			// can work with the full page map.
			InitializePages(); // Set up pages dictionary
			// treeItems is readonly, so this constructor is the only place it can be set; the
			// Enter search later reuses this same list.
			treeItems = treeHelper.ypa(PageTree);
			treeHelper.eaa(PageTree, initialSearchTerm);
			PageTree.Focus();
			treeHelper.dzz(PageTree);
		}

		/// <summary>
		/// A list of all items in the tree view.
		/// </summary>
		private readonly List<TreeViewItem> treeItems;

		/// <summary>
		/// A dictionary of page content based on name of the tree view item.
		/// </summary>
		private readonly Dictionary<string, PageDescriptor> pages = new Dictionary<string, PageDescriptor>();

		/// <summary>
		/// The search term to expand on start.
		/// </summary>
		private string initialSearchTerm = "#b";

		/// <summary>
		/// Tree view helpers.
		/// </summary>
		private TreeHelper treeHelper = new TreeHelper();

		/// <summary>
		/// hvs is called twice, first with the control and then with the keyword array; an empty
		/// params list passes a zero-length array.
		/// </summary>
		private static PageDescriptor CreatePage(UserControl control, params string[] keywords)
		{
			PageDescriptor page = new PageDescriptor();
			page.hvs(control);
			page.hvs(keywords);
			return page;
		}

		private void InitializePages()
		{
			// Keys must match the Name of a tree item, or that page never shows; assigning through
			// the indexer lets a repeated key replace the earlier page.
			pages["#b1bB"] = CreatePage(new LabeledTextView()
				, "#bb1bi"
				, "#bbbb"
				, "#bbbi"
				, "#bbil"
				, "#bbii"
			);

			pages["#b1lbB"] = CreatePage(new SliderView()
				, "#ll1bi"
				, "#lbl1b"
				, "#ibbl1b"
				, "#ib1bi"
				, "#ibbl1li"
				, "#ib1ii"
				, "#ib1il"
			);

			pages["#b1ibB"] = CreatePage(new SectionPanel03()
				, "#ii1bi"
				, "#illb"
				, "#iib1i"
			);

			pages["#214349"] = CreatePage(new SecondaryPanelControl()
				, "#214362"
				, "#349323"
				, "#214379"
				, "#349120"
				, "#323611"
				, "#214397"
				, "#214284"
				, "#323641"
				, "#214297"
				, "#214313"
			);

			pages["#214324"] = CreatePage(new ValueEntryPanel()
				, "#215235"
				, "#215248"
				, "#323641"
				, "#214297"
				, "#215263"
			);

			pages["#215273"] = CreatePage(new SectionPanel06()
				, "#215286"
				, "#215175"
				, "#215184"
				, "#332464"
			);

			pages["#215196"] = CreatePage(new AirportsDatabasePage()
				, "#215221"
				, "#bbii"
				, "#215107"
			);

			pages["#215121"] = CreatePage(new FontPickerView()
				, "#215141"
				, "#215150"
				, "#215163"
				, "#215175"
				, "#215042"
			);

			pages["#215058"] = CreatePage(new SectionPanel09()
				, "#215072"
				, "#215086"
			);

			pages["#236678"] = CreatePage(new AboutView3()
				, "#215072"
				, "#215100"
				, "#214988"
				, "#lbl1b"
			);

			pages["#215009"] = CreatePage(new PlaceholderPanel2()
				, "#215072"
				, "#215027"
				, "#215036"
				, "#214924"
				, "#214937"
				, "#214952"
			);

			pages["#214964"] = CreatePage(new InfoPanel2()
				, "#215072"
				, "#214856"
				, "#214937"
			);

			// Each StartupView entry gets its own instance, told apart only by the two strings in
			// its PageContext.
			pages["#214871"] = CreatePage(new StartupView() { DataContext = new PageContext("#337848", "#339805") }
				, "#323176"
				, "#323186"
				, "#323074"
				, "#349265"
			);

			pages["#214884"] = CreatePage(new StartupView() { DataContext = new PageContext("#337848", "#323713") }
				, "#214898"
				, "#214908"
				, "#214794"
			);

			pages["#214810"] = CreatePage(new StartupView() { DataContext = new PageContext("#337848", "#419361") }
				, "#214908"
				, "#214839"
				, "#215750"
			);

			pages["#215767"] = CreatePage(new StartupView() { DataContext = new PageContext("#337848", "#319818") }
				, "#323022"
				, "#323013"
				, "#215750"
			);

			pages["#215787"] = CreatePage(new StartupView() { DataContext = new PageContext("#337848", "#357352") }
				, "#322965"
				, "#323064"
				, "#215750"
			);

			pages["#215802"] = CreatePage(new StartupView() { DataContext = new PageContext("#337848", "#319161") }
				, "#322965"
				, "#322862"
				, "#215750"
			);

			pages["#215690"] = CreatePage(new StartupView() { DataContext = new PageContext("#337848", "#366253") }
				, "#215750"
				, "#322832"
				, "#323508"
			);

			pages["#215704"] = CreatePage(new StartupView() { DataContext = new PageContext("#337848", "#339055") }
				, "#215750"
				, "#215728"
				, "#372640"
			);

			pages["#215617"] = CreatePage(new StartupView() { DataContext = new PageContext("#429272", "#441282") }
				, "#215641"
				, "#215654"
				, "#322832"
				, "#372728"
			);

			// This keyword list repeats one entry; the keywords are stored as given, with no
			// de-duplication.
			pages["#215666"] = CreatePage(new StartupView() { DataContext = new PageContext("#410402", "#328768") }
				, "#410402"
				, "#356670"
				, "#353511"
				, "#215557"
				, "#215567"
				, "#215577"
				, "#215587"
				, "#356670"
				, "#215603"
				, "#215613"
				, "#322832"
				, "#215654"
			);
		}

		private void PageTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Content is cleared first, so choosing an item with no page, or clearing the
			// selection, leaves the area empty rather than showing the previous page.
			ContentHost.Content = null;
			TreeViewItem item = e.NewValue as TreeViewItem;
			if (item != null)
			{
				PageDescriptor page;
				if (pages.TryGetValue(item.Name, out page))
				{
					// yto supplies the content to show; the returned object is set as the host's
					// Content directly.
					ContentHost.Content = page.yto();
				}
			}
		}

		private void SaveAndExitButton_Click(object sender, RoutedEventArgs e)
		{
			// All four stores are saved before Close, so changes are written only when this button
			// is used.
			Settings.Default.Save();
			Weather.Default.Save();
			pmdg737_offsets.Default.Save();
			pmdg747_offsets.Default.Save();
            Close();
		}

		private void PageTree_Loaded(object sender, RoutedEventArgs e)
		{
			// Only the first root item is selected, and only when it is a TreeViewItem; selecting
			// it raises SelectedItemChanged, which loads its page.
			if (PageTree.Items[0] is TreeViewItem item)
			{
				item.IsSelected = true;
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			
		}

		private void SearchBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Other keys are ignored, so the search runs only on Enter, not on every keystroke.
			if (e.Key == Key.Enter)
			{
				// The search overload runs first, then dzz(PageTree) as in the constructor, then
				// UpdateLayout so the tree's layout is current before it takes focus.
				treeHelper.dzz(SearchBox.Text, PageTree, treeItems, pages);
				treeHelper.dzz(PageTree);
				PageTree.UpdateLayout();
				PageTree.Focus();
			}
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			// Closes without saving, unlike the save-and-exit button.
			Close();
		}
	}
}
