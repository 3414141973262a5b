/*
 * Code-behind for the ReportView control; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace App.Views {
	/// <summary>
	/// ReportView.xaml 的交互逻辑
	/// </summary>
	public sealed partial class ReportView : UserControl {
		public ReportView() {
			InitializeComponent();
		}
	}
}
