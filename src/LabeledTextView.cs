/*
 * Code-behind for a user control; the constructor only loads markup.
 */
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class LabeledTextView : UserControl
	{
		public LabeledTextView()
		{
			InitializeComponent();
		}
	}
}
