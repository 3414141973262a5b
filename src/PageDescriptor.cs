using System;
using System.Linq;
using System.Windows.Controls;

namespace App.Views
{
	/// <summary>
	/// A settings-tree page and the keywords the tree search finds it by.
	/// </summary>
	public sealed class PageDescriptor
	{
		private UserControl page;

		private string[] keywords = new string[0];

		public void hvs(UserControl page)
		{
			this.page = page;
		}

		public void hvs(string[] keywords)
		{
			this.keywords = keywords;
		}

		/// <summary>
		/// The page to show.
		/// </summary>
		public UserControl yto()
		{
			return page;
		}

		internal bool Matches(string text)
		{
			return keywords.Any(keyword => keyword != null && keyword.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
		}
	}
}
