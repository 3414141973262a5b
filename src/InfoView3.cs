/*
 * Code-behind for the InfoView3 control; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace App.Views {
	/// <summary>
	/// InfoView3.xaml 的交互逻辑
	/// </summary>
	public sealed partial class InfoView3 : UserControl {
		public InfoView3() {
			InitializeComponent();
		}
	}
}
