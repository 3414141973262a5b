using System.Windows.Controls;
namespace App.Views
{
	/// <summary>
	/// Interaction logic for TextInputView.xaml
	/// </summary>
	public sealed partial class TextInputView : UserControl
	{
		public TextInputView()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates InputBox before it is passed in.
			InputHelper.Register(InputBox);
		}
	}
}
