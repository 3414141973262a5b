/*
 * User control whose code-behind does nothing beyond loading its markup.
 */
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class NameEntryView : UserControl
	{
		public NameEntryView()
		{
			InitializeComponent();
		}
	}
}
