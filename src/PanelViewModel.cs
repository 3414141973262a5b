using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft of the panel, MCP and CDU views; it has every state of the channel model too.
	/// </summary>
	public class PanelViewModel : ChannelViewModel
	{
		// SearchPage
		public EventHandler<SearchResultArgs> SearchResultChanged;

		public EventHandler<ValueChangedEventArgs> ModeChanged;

		public EventHandler<ValueChangedEventArgs> SettingsChanged;

		public EventHandler<ValueChangedEventArgs> StatusChanged;

		public readonly StateValue Settings = new StateValue();

		public readonly StateValue Mode = new StateValue();

		public readonly StateValue Status = new StateValue();

		private string searchText = string.Empty;

		/// <summary>
		/// Takes the text to search for; a blank text is refused with a FormatException.
		/// </summary>
		public void SetSearchText(string text)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				throw new FormatException();
			}
			searchText = text;
			SearchResultChanged?.Invoke(this, new SearchResultArgs(searchText));
		}

		public string GetSearchText()
		{
			return searchText;
		}

		public void SetFirstMode()
		{
			Choose(Mode, 0, ModeChanged);
		}

		public void SetSecondMode()
		{
			Choose(Mode, 1, ModeChanged);
		}

		public void SetThirdMode()
		{
			Choose(Mode, 2, ModeChanged);
		}

		public void SetFourthMode()
		{
			Choose(Mode, 3, ModeChanged);
		}

		public void SetFifthMode()
		{
			Choose(Mode, 4, ModeChanged);
		}

		public void ToggleFirst()
		{
			Flip(Settings, SettingsChanged);
		}

		public void ToggleSecond()
		{
			Flip(Status, StatusChanged);
		}

		// Push buttons: no view shows a state for them.
		public void RunThirdAction()
		{
		}

		public void RunFourthAction()
		{
		}
		private readonly Cdu leftCdu = new Cdu(0x5400, 69960);

		private readonly Cdu rightCdu = new Cdu(0x5800, 70033);

		private readonly Cdu centerCdu = new Cdu(0x5C00, 70106);

		/// <summary>
		/// CDU 1, the left one. The simulator keeps the screens of the 777's CDUs at 0x5400, 0x5800
		/// and 0x5C00; their keys start at the SDK's controls EVT_CDU_L_L1, EVT_CDU_R_L1 and
		/// EVT_CDU_C_L1.
		/// </summary>
		public Cdu yus()
		{
			return leftCdu;
		}

		public Cdu yut()
		{
			return rightCdu;
		}

		public Cdu yuu()
		{
			return centerCdu;
		}

		public EventHandler<ValueChangedEventArgs> jik;

		public EventHandler<ValueChangedEventArgs> jja;

		public EventHandler<ValueChangedEventArgs> jjb;

		public EventHandler<ValueChangedEventArgs> jje;

		public readonly StateValue yew = new StateValue { Value = "0" };

		public readonly StateValue yfm = new StateValue();

		public readonly StateValue yfn = new StateValue();

		public readonly StateValue yfq = new StateValue();

		public void jmg(string text)
		{
			yew.Value = ReadWholeNumber(text).ToString();
			Raise(yew, jik);
		}

		/// <summary>
		/// Sends the entered value again.
		/// </summary>
		public void zcy()
		{
			Raise(yew, jik);
		}

		public void zda()
		{
			Flip(yfm, jja);
		}

		public void zdc()
		{
			Flip(yfn, jjb);
		}

		public void zdb()
		{
			Flip(yfq, jje);
		}

		public EventHandler<ValueChangedEventArgs> jih;

		public EventHandler<ValueChangedEventArgs> jii;

		public EventHandler<ValueChangedEventArgs> jiq;

		public EventHandler<ValueChangedEventArgs> jir;

		public EventHandler<ValueChangedEventArgs> jiy;

		public EventHandler<ValueChangedEventArgs> jgo;

		public EventHandler<ValueChangedEventArgs> jbg;

		/// <summary>
		/// Key is the entered number; Value is its unit, jme's while it holds the on text.
		/// </summary>
		public readonly StateValue yet = new StateValue(StringLookup.elq(1164364844));

		public readonly StateValue yeu = new StateValue();

		public readonly StateValue yfc = new StateValue();

		public readonly StateValue yfd = new StateValue();

		public readonly StateValue yfk = new StateValue();

		public readonly StateValue ycz = new StateValue();

		public readonly StateValue xyn = new StateValue();

		public void jme(string text)
		{
			yet.Key = ReadWholeNumber(text);
			Raise(yet, jih);
		}

		public void jmf(string text)
		{
			jme(text);
		}

		public void zdm()
		{
			Flip(yfc, jiq);
		}

		public void zdn()
		{
			Flip(yfd, jir);
		}

		public void zdo()
		{
			Flip(yfk, jiy);
		}

		public void zdq()
		{
			Flip(yeu, jii);
		}

		/// <summary>
		/// Switches the entry's unit, which the action button names.
		/// </summary>
		public void zcx()
		{
			Flip(yet, jih);
		}

		/// <summary>
		/// Changes no state that the view shows, as ywq, ywr, ywt and yws.
		/// </summary>
		public void zdp()
		{
		}

		public void yzw()
		{
			Choose(ycz, 0, jgo);
		}

		public void yzx()
		{
			Choose(ycz, 1, jgo);
		}

		public void yzy()
		{
			Choose(ycz, 2, jgo);
		}

		public void yzz()
		{
			Choose(ycz, 3, jgo);
		}

		public void zaa()
		{
			Choose(ycz, 4, jgo);
		}

		public void zab()
		{
			Choose(ycz, 5, jgo);
		}

		public void zac()
		{
			Choose(ycz, 6, jgo);
		}

		/// <summary>
		/// The - key: one less.
		/// </summary>
		public void ywo()
		{
			yet.Key--;
			Raise(yet, jih);
		}

		/// <summary>
		/// The + key: one more.
		/// </summary>
		public void ywp()
		{
			yet.Key++;
			Raise(yet, jih);
		}

		public void ywq()
		{
		}

		public void ywr()
		{
		}

		public void ywt()
		{
		}

		public void yws()
		{
		}

		public EventHandler<ValueChangedEventArgs> jil;

		public EventHandler<ValueChangedEventArgs> jin;

		public EventHandler<ValueChangedEventArgs> jiv;

		public readonly StateValue yex = new StateValue { Value = "0" };

		public readonly StateValue yez = new StateValue();

		/// <summary>
		/// Which entry the value box takes: jmh's while on, jmi's while off.
		/// </summary>
		public readonly StateValue yfh = new StateValue(StringLookup.elq(1164373001), StringLookup.elq(1164373119));

		public void jmh(string text)
		{
			yex.Value = ReadWholeNumber(text).ToString();
			Raise(yex, jil);
		}

		public void jmi(string text)
		{
			jmh(text);
		}

		public void zcz()
		{
			Flip(yez, jin);
		}

		public void zdd()
		{
			Flip(yfh, jiv);
		}

		public EventHandler<ValueChangedEventArgs> PlayChanged;

		public EventHandler<ValueChangedEventArgs> PauseChanged;

		public EventHandler<ValueChangedEventArgs> StopChanged;

		public EventHandler<ValueChangedEventArgs> NextChanged;

		public EventHandler<ValueChangedEventArgs> PreviousChanged;

		public EventHandler<ValueChangedEventArgs> RepeatChanged;

		public EventHandler<ValueChangedEventArgs> MuteChanged;

		public EventHandler<ValueChangedEventArgs> ShuffleChanged;

		public readonly StateValue PlayState = new StateValue();

		public readonly StateValue PauseState = new StateValue();

		public readonly StateValue StopState = new StateValue();

		public readonly StateValue NextState = new StateValue();

		public readonly StateValue PreviousState = new StateValue();

		public readonly StateValue RepeatState = new StateValue();

		public readonly StateValue MuteState = new StateValue();

		public readonly StateValue ShuffleState = new StateValue();

		public void Play_Pressed()
		{
			Flip(PlayState, PlayChanged);
		}

		public void Pause_Pressed()
		{
			Flip(PauseState, PauseChanged);
		}

		public void Stop_Pressed()
		{
			Flip(StopState, StopChanged);
		}

		public void next_Pressed()
		{
			Flip(NextState, NextChanged);
		}

		public void prev_Pressed()
		{
			Flip(PreviousState, PreviousChanged);
		}

		public void Repeat_Pressed()
		{
			Flip(RepeatState, RepeatChanged);
		}

		public void Mute_Pressed()
		{
			Flip(MuteState, MuteChanged);
		}

		/// <summary>
		/// Changes no state that the view shows.
		/// </summary>
		public void Menu_Pressed()
		{
		}

		public EventHandler<ValueChangedEventArgs> jjk;

		public EventHandler<ValueChangedEventArgs> jjl;

		public EventHandler<ValueChangedEventArgs> jjn;

		public EventHandler<ValueChangedEventArgs> jjm;

		public EventHandler<ValueChangedEventArgs> jjp;

		public EventHandler<ValueChangedEventArgs> jjo;

		public readonly StateValue yfw = new StateValue();

		public readonly StateValue yfx = new StateValue();

		public readonly StateValue yfz = new StateValue { Value = "0" };

		public readonly StateValue yfy = new StateValue();

		public readonly StateValue ygb = new StateValue();

		public readonly StateValue yga = new StateValue();

		public void jlx(int number)
		{
			yfz.Value = number.ToString();
			Raise(yfz, jjn);
		}

		public void zdy()
		{
			Choose(yfw, 0, jjk);
		}

		public void zdz()
		{
			Choose(yfw, 1, jjk);
		}

		public void zea()
		{
			Choose(yfw, 2, jjk);
		}

		public void zeb()
		{
			Choose(yfx, 0, jjl);
		}

		public void zec()
		{
			Choose(yfx, 1, jjl);
		}

		public void zed()
		{
			Choose(yfx, 2, jjl);
		}
	}
}
