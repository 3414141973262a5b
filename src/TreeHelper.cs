using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
	/// <summary>
	/// Search, expand, collapse, move and saved state of the settings trees.
	/// </summary>
	public sealed class TreeHelper
	{
		/// <summary>
		/// All items of the tree, in display order.
		/// </summary>
		public List<TreeViewItem> ypa(TreeView tree)
		{
			List<TreeViewItem> items = new List<TreeViewItem>();
			Collect(tree, items);
			return items;
		}

		private static void Collect(ItemsControl parent, List<TreeViewItem> items)
		{
			foreach (TreeViewItem item in parent.Items.OfType<TreeViewItem>())
			{
				items.Add(item);
				Collect(item, items);
			}
		}

		private static string StatePath(string name)
		{
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				name = name.Replace(c, '_');
			}
			return Path.Combine(GridSortOptions.DataDirectory, name + ".tree");
		}

		/// <summary>
		/// Saves the order, expanded items and selection of the tree under the name.
		/// </summary>
		public void dzz(TreeView tree, string name)
		{
			Directory.CreateDirectory(GridSortOptions.DataDirectory);
			File.WriteAllLines(StatePath(name), ypa(tree).Select(item => item.Name + "\t" + (item.IsExpanded ? 1 : 0) + "\t" + (item.IsSelected ? 1 : 0)));
		}

		/// <summary>
		/// Shows all items and restores the state saved under the name.
		/// </summary>
		public void eaa(TreeView tree, string name)
		{
			List<TreeViewItem> items = ypa(tree);
			dzz(tree, items);
			string path = StatePath(name);
			if (!File.Exists(path))
			{
				return;
			}
			foreach (string[] parts in File.ReadAllLines(path).Select(line => line.Split('\t')))
			{
				TreeViewItem item = items.Find(i => i.Name == parts[0]);
				if (item == null || item.Name.Length == 0 || parts.Length < 3)
				{
					continue;
				}
				// Taking each saved item out and adding it back at the end puts its siblings in the saved order.
				ItemsControl parent = item.Parent as ItemsControl;
				parent.Items.Remove(item);
				parent.Items.Add(item);
				item.IsExpanded = parts[1] == "1";
				if (parts[2] == "1")
				{
					item.IsSelected = true;
				}
			}
		}

		/// <summary>
		/// Expands the item and everything under it.
		/// </summary>
		public void dzz(TreeView tree, TreeViewItem item)
		{
			item.ExpandSubtree();
		}

		/// <summary>
		/// Collapses the item and everything under it.
		/// </summary>
		public void eaa(TreeView tree, TreeViewItem item)
		{
			List<TreeViewItem> items = new List<TreeViewItem> { item };
			Collect(item, items);
			foreach (TreeViewItem each in items)
			{
				each.IsExpanded = false;
			}
		}

		/// <summary>
		/// Shows all the items again.
		/// </summary>
		public void dzz(TreeView tree, List<TreeViewItem> items)
		{
			foreach (TreeViewItem item in items)
			{
				item.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Shows only the items whose header or page keywords hold the text, with their parents opened and their children.
		/// </summary>
		public void dzz(string text, TreeView tree, List<TreeViewItem> items, Dictionary<string, PageDescriptor> pages)
		{
			foreach (TreeViewItem item in items)
			{
				item.Visibility = Visibility.Collapsed;
			}
			foreach (TreeViewItem item in items)
			{
				if (Convert.ToString(item.Header).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0 && !(pages.TryGetValue(item.Name, out PageDescriptor page) && page.Matches(text)))
				{
					continue;
				}
				List<TreeViewItem> shown = new List<TreeViewItem> { item };
				Collect(item, shown);
				foreach (TreeViewItem each in shown)
				{
					each.Visibility = Visibility.Visible;
				}
				for (TreeViewItem parent = item.Parent as TreeViewItem; parent != null; parent = parent.Parent as TreeViewItem)
				{
					parent.Visibility = Visibility.Visible;
					parent.IsExpanded = true;
				}
			}
		}

		/// <summary>
		/// Keeps the selection if it is shown, else selects the first shown item, and brings it into view.
		/// </summary>
		public void dzz(TreeView tree)
		{
			TreeViewItem item = tree.SelectedItem as TreeViewItem;
			if (item == null || !IsShown(item))
			{
				item = ypa(tree).Find(IsShown);
			}
			if (item != null)
			{
				item.IsSelected = true;
				item.BringIntoView();
			}
		}

		private static bool IsShown(TreeViewItem item)
		{
			for (TreeViewItem parent = item.Parent as TreeViewItem; parent != null; parent = parent.Parent as TreeViewItem)
			{
				if (!parent.IsExpanded || parent.Visibility != Visibility.Visible)
				{
					return false;
				}
			}
			return item.Visibility == Visibility.Visible;
		}

		/// <summary>
		/// Moves the item one place up among its siblings; false when it is first.
		/// </summary>
		public bool yoy(TreeView tree, TreeViewItem item)
		{
			return Move(tree, item, -1);
		}

		/// <summary>
		/// Moves the item one place down among its siblings; false when it is last.
		/// </summary>
		public bool yoz(TreeView tree, TreeViewItem item)
		{
			return Move(tree, item, 1);
		}

		private static bool Move(TreeView tree, TreeViewItem item, int offset)
		{
			ItemsControl parent = item.Parent as TreeViewItem ?? (ItemsControl)tree;
			int index = parent.Items.IndexOf(item) + offset;
			if (index < 0 || index >= parent.Items.Count)
			{
				return false;
			}
			parent.Items.Remove(item);
			parent.Items.Insert(index, item);
			item.IsSelected = true;
			item.Focus();
			return true;
		}
	}
}
