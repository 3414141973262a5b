using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft whose switches, selectors and values the cockpit panels show and drive. Each
	/// state is a value that a view reads; its public delegate field tells the views of a change.
	/// </summary>
	public class ChannelViewModel : AircraftData
	{
		// ActionButtonView
		public EventHandler<SelectionEventArgs> jcb;

		public EventHandler<SelectionEventArgs> jcc;

		public EventHandler<SelectionEventArgs> jbz;

		public EventHandler<SelectionEventArgs> jca;

		public EventHandler<SelectionEventArgs> jch;

		public readonly StateValue xzm = new StateValue();

		public readonly StateValue xzn = new StateValue();

		public readonly StateValue xzk = new StateValue();

		public readonly StateValue xzl = new StateValue();

		public readonly StateValue APURunning = new StateValue();

		public void yxr()
		{
			Flip(xzk, jbz);
		}

		public void yxs()
		{
			APURunning.Switch(true);
			Raise(APURunning, jch);
		}

		public void yxt()
		{
			APURunning.Switch(false);
			Raise(APURunning, jch);
		}

		// ActionPanel
		public EventHandler<SelectionEventArgs> jkk;

		public readonly StateValue ygw = new StateValue();

		public void zet()
		{
			ygw.Switch(true);
			Raise(ygw, jkk);
		}

		public void zex()
		{
			ygw.Switch(false);
			Raise(ygw, jkk);
		}

		// ActionPanelView
		public EventHandler<SelectionEventArgs> jkq;

		public EventHandler<SelectionEventArgs> jkw;

		public readonly StateValue yhc = new StateValue(StringLookup.elq(1164372248));

		public readonly StateValue yhi = new StateValue(StringLookup.elq(1164372248));

		public void zfj()
		{
			yhc.Switch(false);
			Raise(yhc, jkq);
		}

		public void zfl()
		{
			yhc.Switch(true);
			Raise(yhc, jkq);
		}

		public void zfh()
		{
			Flip(yhi, jkw);
		}

		/// <summary>
		/// The last of the commands that no view shows back (buttons with no state of their own).
		/// </summary>
		public readonly StateValue LastCommand = new StateValue();

		public void zfn()
		{
			LastCommand.Value = nameof(zfn);
		}

		public void zfo()
		{
			LastCommand.Value = nameof(zfo);
		}

		// PanelView (BindingConfigWindow.xml.cs)
		public EventHandler<SelectionEventArgs> jkl;

		public readonly StateValue ygx = new StateValue();

		public void zeu()
		{
			ygx.Switch(true);
			Raise(ygx, jkl);
		}

		public void zey()
		{
			ygx.Switch(false);
			Raise(ygx, jkl);
		}

		// ButtonPanelView
		public void RunFirstCommand()
		{
			LastCommand.Value = nameof(RunFirstCommand);
		}

		public void RunSecondCommand()
		{
			LastCommand.Value = nameof(RunSecondCommand);
		}

		public void RunThirdCommand()
		{
			LastCommand.Value = nameof(RunThirdCommand);
		}

		public void RunFourthCommand()
		{
			LastCommand.Value = nameof(RunFourthCommand);
		}

		public void RunFifthCommand()
		{
			LastCommand.Value = nameof(RunFifthCommand);
		}

		public void RunSixthCommand()
		{
			LastCommand.Value = nameof(RunSixthCommand);
		}

		// ChannelToggleView
		public EventHandler<SelectionEventArgs> Channel1Changed;

		public EventHandler<SelectionEventArgs> Channel2Changed;

		public EventHandler<SelectionEventArgs> Channel3Changed;

		public EventHandler<SelectionEventArgs> Channel4Changed;

		public EventHandler<SelectionEventArgs> Channel5Changed;

		public EventHandler<SelectionEventArgs> Channel6Changed;

		public EventHandler<SelectionEventArgs> Channel7Changed;

		public EventHandler<SelectionEventArgs> Channel8Changed;

		public EventHandler<SelectionEventArgs> Channel9Changed;

		public EventHandler<SelectionEventArgs> Channel10Changed;

		public EventHandler<SelectionEventArgs> Channel11Changed;

		public EventHandler<SelectionEventArgs> Channel12Changed;

		public EventHandler<SelectionEventArgs> Channel13Changed;

		public EventHandler<SelectionEventArgs> Channel14Changed;

		public readonly StateValue Channel1 = new StateValue();

		public readonly StateValue Channel2 = new StateValue();

		public readonly StateValue Channel3 = new StateValue();

		public readonly StateValue Channel4 = new StateValue();

		public readonly StateValue Channel5 = new StateValue();

		public readonly StateValue Channel6 = new StateValue();

		public readonly StateValue Channel7 = new StateValue();

		public readonly StateValue Channel8 = new StateValue();

		public readonly StateValue Channel9 = new StateValue();

		public readonly StateValue Channel10 = new StateValue();

		public readonly StateValue Channel11 = new StateValue();

		public readonly StateValue Channel12 = new StateValue();

		public readonly StateValue Channel13 = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue Channel14 = new StateValue();

		public void ToggleChannel1()
		{
			Flip(Channel1, Channel1Changed);
		}

		public void ToggleChannel2()
		{
			Flip(Channel2, Channel2Changed);
		}

		public void ToggleChannel3()
		{
			Flip(Channel3, Channel3Changed);
		}

		public void ToggleChannel7()
		{
			Flip(Channel7, Channel7Changed);
		}

		public void ToggleChannel8()
		{
			Flip(Channel8, Channel8Changed);
		}

		public void ToggleChannel9()
		{
			Flip(Channel9, Channel9Changed);
		}

		public void ToggleChannel13()
		{
			Flip(Channel13, Channel13Changed);
		}

		// ComboPairView
		public EventHandler<SelectionEventArgs> PairFirstValueChanged;

		public EventHandler<SelectionEventArgs> PairSecondValueChanged;

		public readonly StateValue PairFirstValue = new StateValue();

		public readonly StateValue PairSecondValue = new StateValue();

		public void SelectPairFirstOption1()
		{
			Choose(PairFirstValue, 0, PairFirstValueChanged);
		}

		public void SelectPairFirstOption2()
		{
			Choose(PairFirstValue, 1, PairFirstValueChanged);
		}

		public void SelectPairFirstOption3()
		{
			Choose(PairFirstValue, 2, PairFirstValueChanged);
		}

		public void SelectPairSecondOption1()
		{
			Choose(PairSecondValue, 0, PairSecondValueChanged);
		}

		public void SelectPairSecondOption2()
		{
			Choose(PairSecondValue, 1, PairSecondValueChanged);
		}

		public void SelectPairSecondOption3()
		{
			Choose(PairSecondValue, 2, PairSecondValueChanged);
		}

		// ComboTripleView
		public EventHandler<SelectionEventArgs> TripleFirstValueChanged;

		public EventHandler<SelectionEventArgs> TripleSecondValueChanged;

		public EventHandler<SelectionEventArgs> TripleThirdValueChanged;

		public readonly StateValue TripleFirstValue = new StateValue();

		public readonly StateValue TripleSecondValue = new StateValue();

		public readonly StateValue TripleThirdValue = new StateValue();

		public void SelectTripleFirstOption1()
		{
			Choose(TripleFirstValue, 0, TripleFirstValueChanged);
		}

		public void SelectTripleFirstOption2()
		{
			Choose(TripleFirstValue, 1, TripleFirstValueChanged);
		}

		public void SelectTripleFirstOption3()
		{
			Choose(TripleFirstValue, 2, TripleFirstValueChanged);
		}

		public void SelectTripleSecondOption1()
		{
			Choose(TripleSecondValue, 0, TripleSecondValueChanged);
		}

		public void SelectTripleSecondOption2()
		{
			Choose(TripleSecondValue, 1, TripleSecondValueChanged);
		}

		public void SelectTripleSecondOption3()
		{
			Choose(TripleSecondValue, 2, TripleSecondValueChanged);
		}

		public void SelectTripleThirdOption1()
		{
			Choose(TripleThirdValue, 0, TripleThirdValueChanged);
		}

		public void SelectTripleThirdOption2()
		{
			Choose(TripleThirdValue, 1, TripleThirdValueChanged);
		}

		public void SelectTripleThirdOption3()
		{
			Choose(TripleThirdValue, 2, TripleThirdValueChanged);
		}

		// DualFilterView
		public EventHandler<SelectionEventArgs> jlc;

		public EventHandler<SelectionEventArgs> jld;

		public EventHandler<SelectionEventArgs> jle;

		public EventHandler<SelectionEventArgs> jlf;

		public EventHandler<SelectionEventArgs> jlg;

		public EventHandler<SelectionEventArgs> jlh;

		public readonly StateValue yho = new StateValue();

		public readonly StateValue yhp = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue yhq = new StateValue();

		public readonly StateValue yhr = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue yhs = new StateValue();

		public readonly StateValue yht = new StateValue();

		public void zfu()
		{
			Flip(yhr, jlf);
		}

		public void zfv()
		{
			Flip(yhp, jld);
		}

		public void zfw()
		{
			Choose(yho, 0, jlc);
		}

		public void zfx()
		{
			Choose(yho, 1, jlc);
		}

		public void zfy()
		{
			Choose(yho, 2, jlc);
		}

		public void zfz()
		{
			Choose(yhq, 0, jle);
		}

		public void zga()
		{
			Choose(yhq, 1, jle);
		}

		public void zgb()
		{
			Choose(yhq, 2, jle);
		}

		// DualSelectorView
		public EventHandler<SelectionEventArgs> izs;

		public EventHandler<SelectionEventArgs> izt;

		public readonly StateValue xwz = new StateValue();

		public readonly StateValue xxa = new StateValue();

		public void yve()
		{
			Choose(xwz, 0, izs);
		}

		public void yvf()
		{
			Choose(xwz, 1, izs);
		}

		public void yvg()
		{
			Choose(xwz, 2, izs);
		}

		public void yvh()
		{
			Choose(xxa, 0, izt);
		}

		public void yvi()
		{
			Choose(xxa, 1, izt);
		}

		public void yvj()
		{
			Choose(xxa, 2, izt);
		}

		// EditorPanel
		public EventHandler<SelectionEventArgs> jgo;

		public EventHandler<SelectionEventArgs> jbg;

		public readonly StateValue ycz = new StateValue();

		public readonly StateValue xyn = new StateValue();

		public void yzv()
		{
			Flip(xyn, jbg);
		}

		public void ywo()
		{
			Choose(ycz, ycz.Key + 1, jgo);
		}

		public void ywp()
		{
			Choose(ycz, ycz.Key - 1, jgo);
		}

		// FilterPanel2: toggle Five sends yyk and Six yyj, so yyk changes the state shown on Five
		// and yyj the one shown on Six.
		public EventHandler<SelectionEventArgs> jde;

		public EventHandler<SelectionEventArgs> jdf;

		public EventHandler<SelectionEventArgs> jdb;

		public EventHandler<SelectionEventArgs> jdc;

		public EventHandler<SelectionEventArgs> jdd;

		public EventHandler<SelectionEventArgs> jdg;

		public EventHandler<SelectionEventArgs> jdh;

		public readonly StateValue yak = new StateValue();

		public readonly StateValue yal = new StateValue();

		public readonly StateValue yah = new StateValue();

		public readonly StateValue yai = new StateValue();

		public readonly StateValue yaj = new StateValue();

		public readonly StateValue yam = new StateValue();

		public readonly StateValue yan = new StateValue();

		public void yyf()
		{
			Flip(yah, jdb);
		}

		public void yyg()
		{
			Flip(yai, jdc);
		}

		public void yyh()
		{
			Flip(yaj, jdd);
		}

		public void yyi()
		{
			Flip(yak, jde);
		}

		public void yyk()
		{
			Flip(yal, jdf);
		}

		public void yyj()
		{
			Flip(yam, jdg);
		}

		public void yyl()
		{
			Flip(yan, jdh);
		}

		// FlagsPanel
		public EventHandler<SelectionEventArgs> jhr;

		public EventHandler<SelectionEventArgs> jhz;

		public EventHandler<SelectionEventArgs> jhs;

		public EventHandler<SelectionEventArgs> jia;

		public EventHandler<SelectionEventArgs> jht;

		public EventHandler<SelectionEventArgs> jib;

		public EventHandler<SelectionEventArgs> jhu;

		public EventHandler<SelectionEventArgs> jic;

		public readonly StateValue yed = new StateValue();

		public readonly StateValue yel = new StateValue();

		public readonly StateValue yee = new StateValue();

		public readonly StateValue yem = new StateValue();

		public readonly StateValue yef = new StateValue();

		public readonly StateValue yen = new StateValue();

		public readonly StateValue yeg = new StateValue();

		public readonly StateValue yeo = new StateValue();

		public void zcf()
		{
			Flip(yed, jhr);
		}

		public void zcg()
		{
			Flip(yee, jhs);
		}

		public void zch()
		{
			Flip(yef, jht);
		}

		public void zci()
		{
			Flip(yeg, jhu);
		}

		// ModeSelectorView
		public EventHandler<SelectionEventArgs> jki;

		public readonly StateValue ygu = new StateValue();

		public void zeo()
		{
			Choose(ygu, 0, jki);
		}

		public void zep()
		{
			Choose(ygu, 1, jki);
		}

		public void zeq()
		{
			Choose(ygu, 2, jki);
		}

		// ModeSwitchPanel
		public EventHandler<SelectionEventArgs> ModeSettingChanged;

		public EventHandler<SelectionEventArgs> PanelSettingChanged;

		public readonly StateValue ModeSetting = new StateValue(StringLookup.elq(1164372248));

		public readonly StateValue PanelSetting = new StateValue();

		public readonly StateValue SecondaryMode = new StateValue();

		public void EnterMode()
		{
			ModeSetting.Switch(true);
			Raise(ModeSetting, ModeSettingChanged);
		}

		public void LeaveMode()
		{
			ModeSetting.Switch(false);
			Raise(ModeSetting, ModeSettingChanged);
		}

		public void ToggleSecondaryMode()
		{
			SecondaryMode.Switch(!SecondaryMode.IsOn);
		}

		public void RunFirstAction()
		{
			LastCommand.Value = nameof(RunFirstAction);
		}

		public void RunSecondAction()
		{
			LastCommand.Value = nameof(RunSecondAction);
		}

		// ModeTogglePanel
		public EventHandler<SelectionEventArgs> jky;

		public EventHandler<SelectionEventArgs> jkz;

		public EventHandler<SelectionEventArgs> jla;

		public EventHandler<SelectionEventArgs> jlb;

		public readonly StateValue yhk = new StateValue();

		public readonly StateValue yhl = new StateValue();

		public readonly StateValue yhm = new StateValue();

		public readonly StateValue yhn = new StateValue();

		public void zfr()
		{
			Flip(yhk, jky);
		}

		public void zfs()
		{
			Flip(yhl, jkz);
		}

		public void zft()
		{
			Flip(yhm, jla);
		}

		// PlayerControlsView
		public EventHandler<SelectionEventArgs> jaf;

		public EventHandler<SelectionEventArgs> jai;

		public EventHandler<SelectionEventArgs> jag;

		public EventHandler<SelectionEventArgs> jaj;

		public EventHandler<SelectionEventArgs> jah;

		public EventHandler<SelectionEventArgs> jak;

		public EventHandler<SelectionEventArgs> jar;

		public EventHandler<SelectionEventArgs> jal;

		public readonly StateValue xxm = new StateValue(StringLookup.elq(1164372934));

		public readonly StateValue xxp = new StateValue();

		public readonly StateValue xxn = new StateValue(StringLookup.elq(1164372934));

		public readonly StateValue xxq = new StateValue();

		public readonly StateValue xxo = new StateValue(StringLookup.elq(1164372934));

		public readonly StateValue xxr = new StateValue();

		public readonly StateValue xxy = new StateValue(StringLookup.elq(1164372934));

		public readonly StateValue xxs = new StateValue();

		public void yvx()
		{
			Flip(xxm, jaf);
		}

		public void yvy()
		{
			Flip(xxn, jag);
		}

		public void ywc()
		{
			Flip(xxo, jah);
		}

		public void ywa()
		{
			LastCommand.Value = nameof(ywa);
		}

		public void ywd()
		{
			Flip(xxy, jar);
		}

		public void yvz()
		{
			Flip(xxs, jal);
		}

		// ToggleActionView
		public EventHandler<SelectionEventArgs> jam;

		public EventHandler<SelectionEventArgs> jap;

		public readonly StateValue xxt = new StateValue(StringLookup.elq(1164372248));

		public readonly StateValue xxw = new StateValue(StringLookup.elq(1164372248));

		public void ywe()
		{
			xxt.Switch(false);
			Raise(xxt, jam);
		}

		public void ywf()
		{
			xxt.Switch(true);
			Raise(xxt, jam);
		}

		public void ywb()
		{
			Flip(xxw, jap);
		}

		public void ywg()
		{
			LastCommand.Value = nameof(ywg);
		}

		public void ywh()
		{
			LastCommand.Value = nameof(ywh);
		}

		// ToggleActionView2
		public EventHandler<SelectionEventArgs> jkj;

		public readonly StateValue ygv = new StateValue();

		public void zer()
		{
			Flip(ygv, jkj);
		}

		public void zes()
		{
			LastCommand.Value = nameof(zes);
		}
	}
}
