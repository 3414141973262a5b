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

		public new void ToggleFirst()
		{
			Flip(Settings, SettingsChanged);
		}

		public new void ToggleSecond()
		{
			Flip(Status, StatusChanged);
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

		public new EventHandler<ValueChangedEventArgs> jgo;

		public new EventHandler<ValueChangedEventArgs> jbg;

		/// <summary>
		/// Key is the entered number; Value is its unit, jme's while it holds the on text.
		/// </summary>
		public readonly StateValue yet = new StateValue(StringLookup.elq(1164364844));

		public readonly StateValue yeu = new StateValue();

		public readonly StateValue yfc = new StateValue();

		public readonly StateValue yfd = new StateValue();

		public readonly StateValue yfk = new StateValue();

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
		public new void ywo()
		{
			yet.Key--;
			Raise(yet, jih);
		}

		/// <summary>
		/// The + key: one more.
		/// </summary>
		public new void ywp()
		{
			yet.Key++;
			Raise(yet, jih);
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

		// ButtonPanel: its first two states are SearchPage's Settings and Status, and its third is
		// FilterPanel's, each with the field that tells of it.
		public EventHandler<ValueChangedEventArgs> FirstStateChanged { get => SettingsChanged; set => SettingsChanged = value; }

		public EventHandler<ValueChangedEventArgs> SecondStateChanged { get => StatusChanged; set => StatusChanged = value; }

		public EventHandler<ValueChangedEventArgs> ThirdStateChanged { get => ThirdChanged; set => ThirdChanged = value; }

		public EventHandler<ValueChangedEventArgs> FourthStateChanged;

		public StateValue FirstState => Settings;

		public StateValue SecondState => Status;

		public readonly StateValue FourthState = new StateValue();

		public void PressFirstButton()
		{
			ToggleFirst();
		}

		public void PressSecondButton()
		{
			ToggleSecond();
		}

		// CheckPanel
		public EventHandler<ValueChangedEventArgs> CheckStateChanged;

		public readonly StateValue CheckState = new StateValue("On");

		public void ChangeCheckState()
		{
			Flip(CheckState, CheckStateChanged);
		}

		// ComboFilterView: each combo follows two fields, which carry the same choice.
		public EventHandler<ValueChangedEventArgs> jhv;

		public EventHandler<ValueChangedEventArgs> jid;

		public EventHandler<ValueChangedEventArgs> jhw;

		public EventHandler<ValueChangedEventArgs> jie;

		public EventHandler<ValueChangedEventArgs> jhx;

		public EventHandler<ValueChangedEventArgs> jif;

		public EventHandler<ValueChangedEventArgs> jhy;

		public EventHandler<ValueChangedEventArgs> jig;

		public readonly StateValue yeh = new StateValue();

		public StateValue yep => yeh;

		public readonly StateValue yei = new StateValue();

		public StateValue yeq => yei;

		public readonly StateValue yej = new StateValue();

		public StateValue yer => yej;

		public readonly StateValue yek = new StateValue();

		public StateValue yes => yek;

		public void zbt()
		{
			Choose(yeh, 0, jhv);
		}

		public void zbu()
		{
			Choose(yeh, 1, jhv);
		}

		public void zbv()
		{
			Choose(yeh, 2, jhv);
		}

		public void zbw()
		{
			Choose(yei, 0, jhw);
		}

		public void zbx()
		{
			Choose(yei, 1, jhw);
		}

		public void zby()
		{
			Choose(yei, 2, jhw);
		}

		public void zbz()
		{
			Choose(yej, 0, jhx);
		}

		public void zca()
		{
			Choose(yej, 1, jhx);
		}

		public void zcb()
		{
			Choose(yej, 2, jhx);
		}

		public void zcc()
		{
			Choose(yek, 0, jhy);
		}

		public void zcd()
		{
			Choose(yek, 1, jhy);
		}

		public void zce()
		{
			Choose(yek, 2, jhy);
		}

		// FilterPanel: ToggleFirst and ToggleSecond are SearchPage's, so its first two states are
		// Settings and Status.
		public new EventHandler<ValueChangedEventArgs> FirstChanged { get => SettingsChanged; set => SettingsChanged = value; }

		public new EventHandler<ValueChangedEventArgs> SecondChanged { get => StatusChanged; set => StatusChanged = value; }

		public new EventHandler<ValueChangedEventArgs> ThirdChanged;

		public readonly StateValue ThirdState = new StateValue();

		public new void ToggleThird()
		{
			Flip(ThirdState, ThirdChanged);
		}

		// MainPage
		public EventHandler<ValueChangedEventArgs> PathChanged;

		public readonly StateValue Path = new StateValue();

		public new void RunFirstAction()
		{
			Path.Switch(true);
			Raise(Path, PathChanged);
		}

		public new void RunSecondAction()
		{
			Path.Switch(false);
			Raise(Path, PathChanged);
		}

		// ModeSelectorView2: the notice names the chosen mode by its number.
		public EventHandler<ValueChangedEventArgs> ValueChanged;

		public readonly StateValue Value = new StateValue();

		private void SelectMode(int key)
		{
			Value.Value = (key + 1).ToString();
			Choose(Value, key, ValueChanged);
		}

		public void SelectFirstMode()
		{
			SelectMode(0);
		}

		public void SelectSecondMode()
		{
			SelectMode(1);
		}

		public void SelectThirdMode()
		{
			SelectMode(2);
		}

		public void SelectFourthMode()
		{
			SelectMode(3);
		}

		public void SelectFifthMode()
		{
			SelectMode(4);
		}

		public void SelectSixthMode()
		{
			SelectMode(5);
		}

		public void SelectSeventhMode()
		{
			SelectMode(6);
		}

		// ModeSwitcherView
		public EventHandler<ValueChangedEventArgs> jda;

		public readonly StateValue yag = new StateValue();

		public void yyc()
		{
			Choose(yag, 0, jda);
		}

		public void yyd()
		{
			Choose(yag, 1, jda);
		}

		public void yye()
		{
			Choose(yag, 2, jda);
		}

		// ToggleBarPanel: the same toggle as TogglePanel2's, apart from SingleTogglePanel's.
		public EventHandler<ValueChangedEventArgs> VisibilityChanged;

		public EventHandler<ValueChangedEventArgs> ToggleChanged { get => ToggleStateChanged; set => ToggleStateChanged = value; }

		public readonly StateValue PanelVisibility = new StateValue();

		public new readonly StateValue ToggleState = new StateValue();

		public new void Toggle()
		{
			ChangeToggleState();
		}

		// TogglePanel2
		public new EventHandler<ValueChangedEventArgs> ToggleStateChanged;

		public void ChangeToggleState()
		{
			Flip(ToggleState, ToggleStateChanged);
		}

		// ToggleView3
		public EventHandler<ValueChangedEventArgs> jji;

		public EventHandler<ValueChangedEventArgs> jjj;

		public readonly StateValue yfu = new StateValue();

		public readonly StateValue yfv = new StateValue();

		public void zdw()
		{
			Flip(yfu, jji);
		}

		public void zdx()
		{
			Flip(yfv, jjj);
		}

		// ValueEditorPage: an entry that is no whole number is refused.
		public new EventHandler<ValueChangedEventArgs> FirstValueChanged;

		public new EventHandler<ValueChangedEventArgs> SecondValueChanged;

		public new readonly StateValue FirstValue = new StateValue { Value = "0" };

		public new readonly StateValue SecondValue = new StateValue { Value = "0" };

		public void SetFirstValue(string text)
		{
			FirstValue.Value = ReadWholeNumber(text, reason => new InvalidOperationException(reason)).ToString();
			Raise(FirstValue, FirstValueChanged);
		}

		public void SetSecondValue(string text)
		{
			SecondValue.Value = ReadWholeNumber(text, reason => new InvalidOperationException(reason)).ToString();
			Raise(SecondValue, SecondValueChanged);
		}

		// ValidatedInputPanel
		public EventHandler<ValueChangedEventArgs> jeo;

		public EventHandler<ValueChangedEventArgs> jen;

		public EventHandler<ValueChangedEventArgs> jer;

		public EventHandler<ValueChangedEventArgs> jeq;

		public EventHandler<ValueChangedEventArgs> jeu;

		public EventHandler<ValueChangedEventArgs> jep;

		public EventHandler<ValueChangedEventArgs> jet;

		public EventHandler<ValueChangedEventArgs> jes;

		public EventHandler<ValueChangedEventArgs> jev;

		public readonly StateValue ybc = new StateValue { Value = "0" };

		public readonly StateValue ybb = new StateValue { Value = "0" };

		public readonly StateValue ybf = new StateValue { Value = "0" };

		public readonly StateValue ybe = new StateValue { Value = "0" };

		public readonly StateValue ybi = new StateValue { Value = "0" };

		public readonly StateValue ybd = new StateValue { Value = "0" };

		public readonly StateValue ybh = new StateValue("1", "0");

		public readonly StateValue ybg = new StateValue("1", "0");

		public readonly StateValue ybj = new StateValue();

		public void jly(string text)
		{
			ybb.Value = ReadWholeNumber(text).ToString();
			Raise(ybb, jen);
		}

		public void jmc(string text)
		{
			ybi.Value = ReadWholeNumber(text).ToString();
			Raise(ybi, jeu);
		}

		public void jmd(string text)
		{
			ybd.Value = ReadWholeNumber(text).ToString();
			Raise(ybd, jep);
		}

		public void jmb(string text)
		{
			ybe.Value = ReadWholeNumber(text).ToString();
			Raise(ybe, jeq);
		}

		public void jma(string text)
		{
			ybf.Value = ReadWholeNumber(text).ToString();
			Raise(ybf, jer);
		}

		public void jlz(string text)
		{
			ybc.Value = ReadWholeNumber(text).ToString();
			Raise(ybc, jeo);
		}

		public void yza()
		{
			Flip(ybh, jet);
		}

		public void yzb()
		{
			Flip(ybg, jes);
		}

		public void yzc()
		{
			Choose(ybj, 0, jev);
		}

		public void yzd()
		{
			Choose(ybj, 1, jev);
		}

		public void yze()
		{
			Choose(ybj, 2, jev);
		}

		// MainPage2: the refresh sends ValueEditorPage's values again.
		public void Refresh()
		{
			Raise(FirstValue, FirstValueChanged);
			Raise(SecondValue, SecondValueChanged);
		}

		// Push buttons: the source names no simulator control for them, so they do nothing.
		public void RunThirdAction()
		{
		}

		public void RunFourthAction()
		{
		}

		public void zdp()
		{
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

		public void Menu_Pressed()
		{
		}
	}
}
