using System.Windows.Controls;

namespace App.Views
{
	/// <summary>
	/// Keeps a tree's layout between runs.
	/// </summary>
	public static class TreeLayoutHelper
	{
		/// <summary>
		/// Restores the tree's saved layout, and saves it when the tree is unloaded.
		/// </summary>
		public static void mes(TreeView tree)
		{
			TreeHelper helper = new TreeHelper();
			helper.eaa(tree, tree.Name);
			tree.Unloaded += (sender, e) => helper.dzz(tree, tree.Name);
		}
	}
}
