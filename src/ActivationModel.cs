using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft of the 737 MCP and its CDUs; it has every state of the toolbar model too.
	/// </summary>
	public class ActivationModel : ToolbarViewModel
	{
		private readonly Cdu firstCdu = new Cdu(0x5400, 70166);

		private readonly Cdu secondCdu = new Cdu(0x5800, 70245);

		/// <summary>
		/// The captain's CDU (CDU 1). The simulator keeps the screens of the 737's CDUs at 0x5400
		/// and 0x5800; their keys start at the SDK's controls EVT_CDU_L_L1 and EVT_CDU_R_L1.
		/// </summary>
		public Cdu GetCdu()
		{
			return firstCdu;
		}

		/// <summary>
		/// The first officer's CDU (CDU 2).
		/// </summary>
		public Cdu yks()
		{
			return secondCdu;
		}

		public EventHandler<FlagChangedEventArgs> KeyChanged;

		public EventHandler<FlagChangedEventArgs> FirstFlagChanged;

		public EventHandler<FlagChangedEventArgs> SecondFlagChanged;

		public EventHandler<FlagChangedEventArgs> ThirdFlagChanged;

		public readonly StateValue Key = new StateValue { Value = "0" };

		public readonly StateValue FirstFlag = new StateValue();

		public readonly StateValue SecondFlag = new StateValue();

		public readonly StateValue ThirdFlag = new StateValue();

		public void SetKey(string text)
		{
			Key.Value = ReadWholeNumber(text).ToString();
			Raise(Key, KeyChanged);
		}

		/// <summary>
		/// Sends the entered value again.
		/// </summary>
		public void Submit()
		{
			Raise(Key, KeyChanged);
		}

		public void ToggleFirst()
		{
			Flip(FirstFlag, FirstFlagChanged);
		}

		public void ToggleSecond()
		{
			Flip(SecondFlag, SecondFlagChanged);
		}

		public void ToggleThird()
		{
			Flip(ThirdFlag, ThirdFlagChanged);
		}

		public EventHandler<FlagChangedEventArgs> StatusChanged;

		public readonly StateValue Status = new StateValue();

		public void ToggleActivation()
		{
			Flip(Status, StatusChanged);
		}

		/// <summary>
		/// The status that the V/S panel's mode has while it is on.
		/// </summary>
		public StateValue ActiveStatus()
		{
			StateValue active = new StateValue();
			active.Switch(true);
			return active;
		}

		public EventHandler<FlagChangedEventArgs> KeyEntryChanged;

		public EventHandler<FlagChangedEventArgs> FirstOptionChanged;

		public EventHandler<FlagChangedEventArgs> SecondOptionChanged;

		public EventHandler<FlagChangedEventArgs> ValueEntryChanged;

		public EventHandler<FlagChangedEventArgs> ThirdOptionChanged;

		public EventHandler<FlagChangedEventArgs> FourthOptionChanged;

		public EventHandler<FlagChangedEventArgs> FifthOptionChanged;

		public EventHandler<FlagChangedEventArgs> SixthOptionChanged;

		public EventHandler<FlagChangedEventArgs> TitleEntryChanged;

		public EventHandler<FlagChangedEventArgs> FilterEntryChanged;

		public EventHandler<FlagChangedEventArgs> CurrentKeyChanged;

		/// <summary>
		/// Key is the entered number; Value is its unit, ApplyEntry's while it holds the on text.
		/// </summary>
		public readonly StateValue KeyEntry = new StateValue(StringLookup.elq(1164364844));

		public readonly StateValue FirstOption = new StateValue();

		public readonly StateValue SecondOption = new StateValue(StringLookup.elq(1164364911));

		public readonly StateValue ValueEntry = new StateValue();

		public readonly StateValue ThirdOption = new StateValue();

		public readonly StateValue FourthOption = new StateValue();

		public readonly StateValue FifthOption = new StateValue();

		public readonly StateValue SixthOption = new StateValue();

		public readonly StateValue TitleEntry = new StateValue();

		public readonly StateValue FilterEntry = new StateValue();

		public readonly StateValue CurrentKey = new StateValue();

		public void ApplyEntry(string text)
		{
			KeyEntry.Key = ReadWholeNumber(text);
			Raise(KeyEntry, KeyEntryChanged);
		}

		public void ApplyAlternateEntry(string text)
		{
			ApplyEntry(text);
		}

		public void ToggleFirstOption()
		{
			Flip(FirstOption, FirstOptionChanged);
		}

		/// <summary>
		/// Switches the entry's unit.
		/// </summary>
		public void RunFirstAction()
		{
			Flip(KeyEntry, KeyEntryChanged);
		}

		public void ToggleSecondOption()
		{
			Flip(SecondOption, SecondOptionChanged);
		}

		public void ToggleThirdOption()
		{
			Flip(ThirdOption, ThirdOptionChanged);
		}

		public void ToggleFourthOption()
		{
			Flip(FourthOption, FourthOptionChanged);
		}

		public void ToggleFifthOption()
		{
			Flip(FifthOption, FifthOptionChanged);
		}

		public void ToggleSixthOption()
		{
			Flip(SixthOption, SixthOptionChanged);
		}

		/// <summary>
		/// The - key: one less.
		/// </summary>
		public void ClearAll()
		{
			KeyEntry.Key--;
			Raise(KeyEntry, KeyEntryChanged);
		}

		/// <summary>
		/// The + key: one more.
		/// </summary>
		public void SelectAll()
		{
			KeyEntry.Key++;
			Raise(KeyEntry, KeyEntryChanged);
		}

		public EventHandler<FlagChangedEventArgs> car;

		public EventHandler<FlagChangedEventArgs> cbe;

		public EventHandler<FlagChangedEventArgs> cbf;

		public readonly StateValue xqy = new StateValue { Value = "0" };

		public readonly StateValue xrl = new StateValue(true.ToString(), false.ToString());

		public readonly StateValue xrm = new StateValue(true.ToString(), false.ToString());

		/// <summary>
		/// True while the value holds more than one line.
		/// </summary>
		public bool zgg()
		{
			return xqy.Value.Contains(Environment.NewLine);
		}

		public void cbq(string text)
		{
			xqy.Value = ReadWholeNumber(text, reason => new UserMessageException(EntryRefused, reason)).ToString();
			Raise(xqy, car);
		}

		public void ylo()
		{
			Flip(xrl, cbe);
		}

		public void ylp()
		{
			Flip(xrm, cbf);
		}

		// Push buttons: the source names no simulator control for them, so they do nothing.
		public void RunSecondAction()
		{
		}

		public void Copy()
		{
		}

		public void Paste()
		{
		}

		public void Cut()
		{
		}

		public void Save()
		{
		}

		public void Undo()
		{
		}

		public void Redo()
		{
		}

		public void Export()
		{
		}

		public void Import()
		{
		}

		public void NextItem()
		{
		}

		public void PreviousItem()
		{
		}

		public void Help()
		{
		}
	}
}
