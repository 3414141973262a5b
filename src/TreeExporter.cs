using System.Collections.Generic;
using System.Windows.Controls;

namespace App.Views
{
	/// <summary>
	/// Search and reset of one settings tree, over the items it held when taken.
	/// </summary>
	public sealed class TreeExporter
	{
		private readonly TreeView tree;

		private readonly TreeHelper helper = new TreeHelper();

		private List<TreeViewItem> items = new List<TreeViewItem>();

		public TreeExporter(TreeView tree)
		{
			this.tree = tree;
		}

		/// <summary>
		/// Takes the tree's items.
		/// </summary>
		public void hxd()
		{
			items = helper.ypa(tree);
		}

		/// <summary>
		/// Shows only the items whose header or page keywords hold the text.
		/// </summary>
		public void hxd(string text, Dictionary<string, PageDescriptor> pages)
		{
			helper.dzz(text, tree, items, pages);
		}

		/// <summary>
		/// Shows all items again.
		/// </summary>
		public void hxe()
		{
			helper.dzz(tree, items);
		}

		/// <summary>
		/// Selects a shown item.
		/// </summary>
		public void hxf()
		{
			helper.dzz(tree);
		}
	}
}
