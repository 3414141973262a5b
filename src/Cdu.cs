using System.Threading.Tasks;
using FSUIPC;

namespace App.Views
{
	/// <summary>
	/// One CDU of a PMDG aircraft: its screen as the simulator shows it, and its keys, each pressed
	/// as a control sent to the simulator. The controls of a CDU's keys follow each other in the
	/// aircraft SDK's order: the line-select keys 1L to 6L and 1R to 6R, the fifteen page and
	/// function keys, the digits 1 to 9, the point, 0, +/-, A to Z, space, DEL, / and CLR.
	/// </summary>
	public sealed class Cdu
	{
		/// <summary>
		/// The mouse flag of a left click, the parameter that the aircraft takes with a key.
		/// </summary>
		private const int LeftClick = 0x20000000;

		private const int FirstFunctionKey = 12;

		private const int FirstCharacterKey = 27;

		private const int DeleteKey = 66;

		private const int ClearKey = 68;

		/// <summary>
		/// The keys from the digit 1 on, in control order; + and - both go to the +/- key, and \0
		/// stands for DEL, which is not typed.
		/// </summary>
		private const string Keypad = "123456789.0-ABCDEFGHIJKLMNOPQRSTUVWXYZ \0/";

		public readonly PMDG_NGX_CDU_Screen Display;

		private readonly int firstControl;

		/// <summary>
		/// A CDU whose screen the simulator keeps at screenOffset and whose key 1L is the control
		/// firstControl.
		/// </summary>
		public Cdu(int screenOffset, int firstControl)
		{
			Display = new PMDG_NGX_CDU_Screen(screenOffset);
			this.firstControl = firstControl;
		}

		private void Press(int key)
		{
			FSUIPCConnection.SendControlToFS(firstControl + key, LeftClick);
		}

		public string GetScreenText()
		{
			Display.RefreshData();
			return Display.ToString();
		}

		/// <summary>
		/// The screen's first row, which names the page.
		/// </summary>
		public string GetPageTitle()
		{
			return GetScreenText().Split('\n')[0].Trim();
		}

		/// <summary>
		/// Types the text into the CDU's scratchpad, a key for each character; characters that
		/// the keypad lacks are left out.
		/// </summary>
		public Task SendScratchpadAsync(string text)
		{
			return Task.Run(() =>
			{
				foreach (char character in text.ToUpperInvariant().Replace('+', '-'))
				{
					int key = Keypad.IndexOf(character);
					if (key >= 0)
					{
						Press(FirstCharacterKey + key);
					}
				}
			});
		}

		public void SelectLeft1()
		{
			Press(0);
		}

		public void SelectLeft2()
		{
			Press(1);
		}

		public void SelectLeft3()
		{
			Press(2);
		}

		public void SelectLeft4()
		{
			Press(3);
		}

		public void SelectLeft5()
		{
			Press(4);
		}

		public void SelectLeft6()
		{
			Press(5);
		}

		public void SelectRight1()
		{
			Press(6);
		}

		public void SelectRight2()
		{
			Press(7);
		}

		public void SelectRight3()
		{
			Press(8);
		}

		public void SelectRight4()
		{
			Press(9);
		}

		public void SelectRight5()
		{
			Press(10);
		}

		public void SelectRight6()
		{
			Press(11);
		}

		/// <summary>
		/// The key buttons press the page and function keys in order, then DEL and CLR.
		/// </summary>
		public void PressLeft1()
		{
			Press(FirstFunctionKey);
		}

		public void PressLeft2()
		{
			Press(FirstFunctionKey + 1);
		}

		public void PressLeft3()
		{
			Press(FirstFunctionKey + 2);
		}

		public void PressLeft4()
		{
			Press(FirstFunctionKey + 3);
		}

		public void PressLeft5()
		{
			Press(FirstFunctionKey + 4);
		}

		public void PressLeft6()
		{
			Press(FirstFunctionKey + 5);
		}

		public void PressRight1()
		{
			Press(FirstFunctionKey + 6);
		}

		public void PressRight2()
		{
			Press(FirstFunctionKey + 7);
		}

		public void PressRight3()
		{
			Press(FirstFunctionKey + 8);
		}

		public void PressRight4()
		{
			Press(FirstFunctionKey + 9);
		}

		public void PressRight5()
		{
			Press(FirstFunctionKey + 10);
		}

		public void PressRight6()
		{
			Press(FirstFunctionKey + 11);
		}

		public void PressFunction1()
		{
			Press(FirstFunctionKey + 12);
		}

		public void PressFunction2()
		{
			Press(FirstFunctionKey + 13);
		}

		public void PressPage1()
		{
			Press(FirstFunctionKey + 14);
		}

		public void PressPage2()
		{
			Press(DeleteKey);
		}

		public void PressPage4()
		{
			Press(ClearKey);
		}
	}
}
