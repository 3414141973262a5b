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

		// ToggleActionView2
		public EventHandler<SelectionEventArgs> jkj;

		public readonly StateValue ygv = new StateValue();

		public void zer()
		{
			Flip(ygv, jkj);
		}

		// ToggleActionPanel
		public EventHandler<SelectionEventArgs> jcf;

		public EventHandler<SelectionEventArgs> jcg;

		public EventHandler<SelectionEventArgs> jcd;

		public EventHandler<SelectionEventArgs> jce;

		public readonly StateValue xzu = new StateValue();

		public readonly StateValue xzv = new StateValue();

		public readonly StateValue xzs = new StateValue();

		public readonly StateValue xzt = new StateValue();

		public void yxp()
		{
			Flip(xzs, jcd);
		}

		public void yxo()
		{
			Flip(xzt, jce);
		}

		// ToggleButtonPanel: toggles one to four show two states each; their commands flip the later one.
		public EventHandler<SelectionEventArgs> jcq;

		public EventHandler<SelectionEventArgs> jcs;

		public EventHandler<SelectionEventArgs> jcr;

		public EventHandler<SelectionEventArgs> jct;

		public EventHandler<SelectionEventArgs> jcu;

		public EventHandler<SelectionEventArgs> jcw;

		public EventHandler<SelectionEventArgs> jcv;

		public EventHandler<SelectionEventArgs> jcx;

		public EventHandler<SelectionEventArgs> jcy;

		public EventHandler<SelectionEventArgs> jcz;

		public readonly StateValue xzw = new StateValue();

		public readonly StateValue xzy = new StateValue();

		public readonly StateValue xzx = new StateValue();

		public readonly StateValue xzz = new StateValue();

		public readonly StateValue yaa = new StateValue();

		public readonly StateValue yac = new StateValue();

		public readonly StateValue yab = new StateValue();

		public readonly StateValue yad = new StateValue();

		public readonly StateValue yae = new StateValue();

		public readonly StateValue yaf = new StateValue();

		public void yxw()
		{
			Flip(yab, jcv);
		}

		public void yxx()
		{
			Flip(yad, jcx);
		}

		public void yxy()
		{
			Flip(yae, jcy);
		}

		public void yxz()
		{
			Flip(yaf, jcz);
		}

		public void yya()
		{
			Flip(yaa, jcu);
		}

		public void yyb()
		{
			Flip(yac, jcw);
		}

		// ToggleButtonPanel3: its six events go to the four toggles in turn (ThirdToggle shows
		// SecondValue); a command flips the state that its toggle shows last.
		public EventHandler<SelectionEventArgs> Updated;

		public EventHandler<SelectionEventArgs> FirstChanged;

		public EventHandler<SelectionEventArgs> SecondChanged;

		public EventHandler<SelectionEventArgs> ThirdChanged;

		public EventHandler<SelectionEventArgs> FourthChanged;

		public EventHandler<SelectionEventArgs> FifthChanged;

		public readonly StateValue UpdateValue = new StateValue();

		public readonly StateValue FirstValue = new StateValue();

		public readonly StateValue SecondValue = new StateValue();

		public readonly StateValue ThirdValue = new StateValue();

		public readonly StateValue FourthValue = new StateValue();

		public readonly StateValue FifthValue = new StateValue();

		public void ToggleFirst()
		{
			Flip(FourthValue, FourthChanged);
		}

		public void ToggleSecond()
		{
			Flip(FifthValue, FifthChanged);
		}

		public void ToggleThird()
		{
			Flip(SecondValue, SecondChanged);
		}

		public void ToggleFourth()
		{
			Flip(ThirdValue, ThirdChanged);
		}

		// SingleTogglePanel
		public EventHandler<SelectionEventArgs> ToggleStateChanged;

		public EventHandler<SelectionEventArgs> StateChanged;

		public readonly StateValue State = new StateValue();

		public readonly StateValue ToggleState = new StateValue();

		public void Toggle()
		{
			Flip(ToggleState, ToggleStateChanged);
		}

		// ToggleGridView
		public EventHandler<SelectionEventArgs> jdi;

		public EventHandler<SelectionEventArgs> jdj;

		public EventHandler<SelectionEventArgs> jdk;

		public EventHandler<SelectionEventArgs> jdp;

		public EventHandler<SelectionEventArgs> jdq;

		public EventHandler<SelectionEventArgs> jdl;

		public EventHandler<SelectionEventArgs> jdm;

		public EventHandler<SelectionEventArgs> jdn;

		public EventHandler<SelectionEventArgs> jdo;

		public EventHandler<SelectionEventArgs> jdr;

		public EventHandler<SelectionEventArgs> jds;

		public readonly StateValue yao = new StateValue();

		public readonly StateValue yap = new StateValue();

		public readonly StateValue yaq = new StateValue();

		public readonly StateValue yav = new StateValue();

		public readonly StateValue yaw = new StateValue();

		public readonly StateValue yar = new StateValue();

		public readonly StateValue yas = new StateValue();

		public readonly StateValue yat = new StateValue();

		public readonly StateValue yau = new StateValue();

		public readonly StateValue yax = new StateValue();

		public readonly StateValue yay = new StateValue();

		public void yym()
		{
			SwitchGridOff();
		}

		public void yyn()
		{
			Flip(yao, jdi);
		}

		public void yyo()
		{
			Flip(yap, jdj);
		}

		public void yyp()
		{
			Flip(yaq, jdk);
		}

		// A push button: no view shows a state for it.
		public void yyq()
		{
			SwitchGridOff();
		}

		/// <summary>
		/// Reset and Clear of the toggle grid: every toggle of the grid goes off.
		/// </summary>
		private void SwitchGridOff()
		{
			foreach ((StateValue state, EventHandler<SelectionEventArgs> field) in new[] { (yao, jdi), (yap, jdj), (yaq, jdk), (yav, jdp), (yaw, jdq), (yar, jdl), (yas, jdm), (yat, jdn), (yau, jdo), (yax, jdr), (yay, jds) })
			{
				state.Switch(false);
				Raise(state, field);
			}
		}

		public void yyr()
		{
			Flip(yav, jdp);
		}

		public void yys()
		{
			Flip(yaw, jdq);
		}

		public void yyv()
		{
			Flip(yar, jdl);
		}

		public void yyw()
		{
			Flip(yas, jdm);
		}

		public void yyx()
		{
			Flip(yat, jdn);
		}

		public void yyy()
		{
			Flip(yau, jdo);
		}

		public void yyt()
		{
			Flip(yax, jdr);
		}

		public void yyu()
		{
			Flip(yay, jds);
		}

		// ToggleSwitchPanel
		public EventHandler<SelectionEventArgs> PrimarySettingChanged;

		public EventHandler<SelectionEventArgs> SecondarySettingChanged;

		public EventHandler<SelectionEventArgs> ThirdSettingChanged;

		public EventHandler<SelectionEventArgs> FourthSettingChanged;

		public readonly StateValue PrimarySetting = new StateValue();

		public readonly StateValue SecondarySetting = new StateValue();

		public readonly StateValue ThirdSetting = new StateValue();

		public readonly StateValue FourthSetting = new StateValue();

		public void TogglePrimarySetting()
		{
			Flip(PrimarySetting, PrimarySettingChanged);
		}

		public void ToggleSecondarySetting()
		{
			Flip(SecondarySetting, SecondarySettingChanged);
		}

		// ToggleView
		public EventHandler<SelectionEventArgs> jel;

		public EventHandler<SelectionEventArgs> jem;

		public readonly StateValue yaz = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue yba = new StateValue();

		public void yyz()
		{
			Flip(yaz, jel);
		}

		// ToggleView2
		public EventHandler<SelectionEventArgs> jjq;

		public EventHandler<SelectionEventArgs> jjr;

		public readonly StateValue ygc = new StateValue("down");

		public readonly StateValue ygd = new StateValue("down");

		public void zee()
		{
			Flip(ygc, jjq);
		}

		public void zef()
		{
			Flip(ygd, jjr);
		}

		// TogglePanel: each toggle shows two states; its command flips the later one.
		public EventHandler<SelectionEventArgs> jcm;

		public EventHandler<SelectionEventArgs> jco;

		public EventHandler<SelectionEventArgs> jcn;

		public EventHandler<SelectionEventArgs> jcp;

		public readonly StateValue xzo = new StateValue();

		public readonly StateValue xzq = new StateValue();

		public readonly StateValue xzp = new StateValue();

		public readonly StateValue xzr = new StateValue();

		public void yxu()
		{
			Flip(xzp, jcn);
		}

		public void yxv()
		{
			Flip(xzr, jcp);
		}

		// SwitchPanel
		public EventHandler<SelectionEventArgs> jas;

		public EventHandler<SelectionEventArgs> jay;

		public EventHandler<SelectionEventArgs> jat;

		public EventHandler<SelectionEventArgs> jaz;

		public EventHandler<SelectionEventArgs> jau;

		public EventHandler<SelectionEventArgs> jba;

		public EventHandler<SelectionEventArgs> jav;

		public EventHandler<SelectionEventArgs> jbb;

		public EventHandler<SelectionEventArgs> jax;

		public EventHandler<SelectionEventArgs> jbd;

		public EventHandler<SelectionEventArgs> jaw;

		public EventHandler<SelectionEventArgs> jbc;

		public readonly StateValue xxz = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xyf = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xya = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xyg = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xyb = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xyh = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xyc = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xyi = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xye = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xyk = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xyd = new StateValue(StringLookup.elq(1164364822));

		public readonly StateValue xyj = new StateValue(StringLookup.elq(1164364822));

		public void ywi()
		{
			Flip(xyf, jay);
		}

		public void ywj()
		{
			Flip(xyg, jaz);
		}

		public void ywk()
		{
			Flip(xyh, jba);
		}

		public void ywl()
		{
			Flip(xyi, jbb);
		}

		public void ywn()
		{
			Flip(xyk, jbd);
		}

		public void ywm()
		{
			Flip(xyj, jbc);
		}

		// SwitchPanelView
		public EventHandler<SelectionEventArgs> jfq;

		public EventHandler<SelectionEventArgs> jgb;

		public EventHandler<SelectionEventArgs> jfr;

		public EventHandler<SelectionEventArgs> jgc;

		public EventHandler<SelectionEventArgs> jfs;

		public EventHandler<SelectionEventArgs> jgd;

		public EventHandler<SelectionEventArgs> jft;

		public EventHandler<SelectionEventArgs> jge;

		public EventHandler<SelectionEventArgs> jfu;

		public EventHandler<SelectionEventArgs> jgf;

		public EventHandler<SelectionEventArgs> jfv;

		public EventHandler<SelectionEventArgs> jgg;

		public EventHandler<SelectionEventArgs> jfw;

		public EventHandler<SelectionEventArgs> jgh;

		public EventHandler<SelectionEventArgs> jfx;

		public EventHandler<SelectionEventArgs> jgi;

		public readonly StateValue ycb = new StateValue();

		public readonly StateValue ycm = new StateValue();

		public readonly StateValue ycc = new StateValue();

		public readonly StateValue ycn = new StateValue();

		public readonly StateValue ycd = new StateValue();

		public readonly StateValue yco = new StateValue();

		public readonly StateValue yce = new StateValue();

		public readonly StateValue ycp = new StateValue();

		public readonly StateValue ycf = new StateValue();

		public readonly StateValue ycq = new StateValue();

		public readonly StateValue ycg = new StateValue();

		public readonly StateValue ycr = new StateValue();

		public readonly StateValue ych = new StateValue();

		public readonly StateValue ycs = new StateValue();

		public readonly StateValue yci = new StateValue();

		public readonly StateValue yct = new StateValue();

		public void yzf()
		{
			Flip(ycb, jfq);
		}

		public void yzg()
		{
			Flip(ycc, jfr);
		}

		public void yzh()
		{
			Flip(ycd, jfs);
		}

		public void yzi()
		{
			Flip(yce, jft);
		}

		public void yzj()
		{
			Flip(ycf, jfu);
		}

		public void yzk()
		{
			Flip(ycg, jfv);
		}

		public void yzl()
		{
			Flip(ych, jfw);
		}

		public void yzm()
		{
			Flip(yci, jfx);
		}

		// ComboFilterView2
		public EventHandler<SelectionEventArgs> izm;

		public EventHandler<SelectionEventArgs> izn;

		public readonly StateValue xwt = new StateValue();

		public readonly StateValue xwu = new StateValue();

		public void yuv()
		{
			Choose(xwt, 0, izm);
		}

		public void yuw()
		{
			Choose(xwt, 1, izm);
		}

		public void yux()
		{
			Choose(xwt, 2, izm);
		}

		public void yuy()
		{
			Choose(xwu, 0, izn);
		}

		public void yuz()
		{
			Choose(xwu, 1, izn);
		}

		public void yva()
		{
			Choose(xwu, 2, izn);
		}

		// ToggleOptionsView
		public EventHandler<SelectionEventArgs> jlm;

		public EventHandler<SelectionEventArgs> jlq;

		public EventHandler<SelectionEventArgs> jln;

		public EventHandler<SelectionEventArgs> jlr;

		public EventHandler<SelectionEventArgs> jlo;

		public EventHandler<SelectionEventArgs> jls;

		public EventHandler<SelectionEventArgs> jlp;

		public EventHandler<SelectionEventArgs> jlt;

		public readonly StateValue yhz = new StateValue();

		public readonly StateValue yid = new StateValue();

		public readonly StateValue yia = new StateValue();

		public readonly StateValue yie = new StateValue();

		public readonly StateValue yib = new StateValue();

		public readonly StateValue yif = new StateValue();

		public readonly StateValue yic = new StateValue();

		public readonly StateValue yig = new StateValue();

		public void zgm()
		{
			Flip(yhz, jlm);
		}

		public void zgn()
		{
			Flip(yia, jln);
		}

		public void jxq()
		{
			Flip(yib, jlo);
		}

		public void jxr()
		{
			Flip(yic, jlp);
		}

		// ToggleStatusView
		public EventHandler<SelectionEventArgs> jgs;

		public EventHandler<SelectionEventArgs> jgt;

		public EventHandler<SelectionEventArgs> jgu;

		public EventHandler<SelectionEventArgs> jgv;

		public EventHandler<SelectionEventArgs> jgw;

		public readonly StateValue ydd = new StateValue();

		public readonly StateValue yde = new StateValue();

		public readonly StateValue ydf = new StateValue();

		public readonly StateValue ydg = new StateValue("North");

		public readonly StateValue ydh = new StateValue("South");

		public void zag()
		{
			Flip(ydd, jgs);
		}

		public void zah()
		{
			Flip(yde, jgt);
		}

		public void zai()
		{
			Flip(ydf, jgu);
		}

		public void zaj()
		{
			Flip(ydg, jgv);
		}

		public void zak()
		{
			Flip(ydh, jgw);
		}

		// StatusPanel3
		public EventHandler<SelectionEventArgs> izi;

		public EventHandler<SelectionEventArgs> izj;

		public EventHandler<SelectionEventArgs> izk;

		public readonly StateValue xwp = new StateValue();

		public readonly StateValue xwq = new StateValue();

		public readonly StateValue xwr = new StateValue();

		public void yur()
		{
			Flip(xwr, izk);
		}

		// ModeSelectorPanel
		public EventHandler<SelectionEventArgs> ModelChanged;

		public EventHandler<SelectionEventArgs> Option1Changed;

		public EventHandler<SelectionEventArgs> Option9Changed;

		public EventHandler<SelectionEventArgs> Option2Changed;

		public EventHandler<SelectionEventArgs> Option10Changed;

		public EventHandler<SelectionEventArgs> Option3Changed;

		public EventHandler<SelectionEventArgs> Option11Changed;

		public EventHandler<SelectionEventArgs> Option4Changed;

		public EventHandler<SelectionEventArgs> Option12Changed;

		public EventHandler<SelectionEventArgs> Option5Changed;

		public EventHandler<SelectionEventArgs> Option13Changed;

		public EventHandler<SelectionEventArgs> Option6Changed;

		public EventHandler<SelectionEventArgs> Option14Changed;

		public EventHandler<SelectionEventArgs> Option7Changed;

		public EventHandler<SelectionEventArgs> Option15Changed;

		public EventHandler<SelectionEventArgs> Option8Changed;

		public readonly StateValue ModelValue = new StateValue();

		public readonly StateValue Option1Value = new StateValue();

		public readonly StateValue Option9Value = new StateValue();

		public readonly StateValue Option2Value = new StateValue();

		public readonly StateValue Option10Value = new StateValue();

		public readonly StateValue Option3Value = new StateValue();

		public readonly StateValue Option11Value = new StateValue();

		public readonly StateValue Option4Value = new StateValue();

		public readonly StateValue Option12Value = new StateValue();

		public readonly StateValue Option5Value = new StateValue();

		public readonly StateValue Option13Value = new StateValue();

		public readonly StateValue Option6Value = new StateValue();

		public readonly StateValue Option7Value = new StateValue();

		public readonly StateValue Option14Value = new StateValue();

		public readonly StateValue Option15Value = new StateValue();

		public readonly StateValue Option8Value = new StateValue();

		public void SelectOption1()
		{
			Flip(Option1Value, Option1Changed);
		}

		public void SelectOption9()
		{
			Flip(Option9Value, Option9Changed);
		}

		public void SelectOption2()
		{
			Flip(Option2Value, Option2Changed);
		}

		public void SelectOption10()
		{
			Flip(Option10Value, Option10Changed);
		}

		public void SelectOption3()
		{
			Flip(Option3Value, Option3Changed);
		}

		public void SelectOption11()
		{
			Flip(Option11Value, Option11Changed);
		}

		public void SelectOption4()
		{
			Flip(Option4Value, Option4Changed);
		}

		public void SelectOption12()
		{
			Flip(Option12Value, Option12Changed);
		}

		public void SelectOption5()
		{
			Flip(Option5Value, Option5Changed);
		}

		public void SelectOption13()
		{
			Flip(Option13Value, Option13Changed);
		}

		public void SelectOption6()
		{
			Flip(Option6Value, Option6Changed);
		}

		public void SelectOption14()
		{
			Flip(Option14Value, Option14Changed);
		}

		public void SelectOption7()
		{
			Flip(Option7Value, Option7Changed);
		}

		public void SelectOption15()
		{
			Flip(Option15Value, Option15Changed);
		}

		public void SelectOption8()
		{
			Flip(Option8Value, Option8Changed);
		}

		public void SelectOption16()
		{
			Flip(ModelValue, ModelChanged);
		}

		// SelectionPanel
		public EventHandler<SelectionEventArgs> jlu;

		public EventHandler<SelectionEventArgs> jlv;

		public readonly StateValue yih = new StateValue();

		public readonly StateValue yii = new StateValue();

		public void jxs()
		{
			Choose(yih, 0, jlu);
		}

		public void jxt()
		{
			Choose(yih, 1, jlu);
		}

		public void jxu()
		{
			Choose(yih, 2, jlu);
		}

		public void jxv()
		{
			Choose(yih, 3, jlu);
		}

		public void jxw()
		{
			Choose(yii, 0, jlv);
		}

		public void jxx()
		{
			Choose(yii, 1, jlv);
		}

		public void jxy()
		{
			Choose(yii, 2, jlv);
		}

		public void jxz()
		{
			Choose(yii, 3, jlv);
		}

		// ToggleButtonPanel2
		public EventHandler<SelectionEventArgs> jhd;

		public EventHandler<SelectionEventArgs> jhe;

		public EventHandler<SelectionEventArgs> jhf;

		public EventHandler<SelectionEventArgs> jhg;

		public EventHandler<SelectionEventArgs> jhh;

		public EventHandler<SelectionEventArgs> jhi;

		public EventHandler<SelectionEventArgs> jhj;

		public readonly StateValue ydo = new StateValue();

		public readonly StateValue ydp = new StateValue();

		public readonly StateValue ydq = new StateValue();

		public readonly StateValue yds = new StateValue();

		public readonly StateValue ydt = new StateValue();

		public readonly StateValue ydu = new StateValue();

		public readonly StateValue ydv = new StateValue();

		public void zau()
		{
			Flip(ydo, jhd);
		}

		public void zav()
		{
			Flip(ydp, jhe);
		}

		public void zaw()
		{
			Flip(ydq, jhf);
		}

		public void zax()
		{
			Flip(yds, jhg);
		}

		public void zay()
		{
			Flip(ydt, jhh);
		}

		public void zaz()
		{
			Flip(ydu, jhi);
		}

		public void zba()
		{
			Choose(ydv, 0, jhj);
		}

		public void zbb()
		{
			Choose(ydv, 1, jhj);
		}

		public void zbc()
		{
			Choose(ydv, 2, jhj);
		}

		// ControlPanel
		public EventHandler<SelectionEventArgs> FirstValueChanged;

		public EventHandler<SelectionEventArgs> SecondValueChanged;

		public EventHandler<SelectionEventArgs> ThirdValueChanged;

		public EventHandler<SelectionEventArgs> FourthValueChanged;

		public EventHandler<SelectionEventArgs> FifthValueChanged;

		public EventHandler<SelectionEventArgs> SixthValueChanged;

		public EventHandler<SelectionEventArgs> SeventhValueChanged;

		public EventHandler<SelectionEventArgs> EighthValueChanged;

		public EventHandler<SelectionEventArgs> NinthValueChanged;

		public EventHandler<SelectionEventArgs> TenthValueChanged;

		public EventHandler<SelectionEventArgs> ApuRunningChanged;

		public readonly StateValue SixthValue = new StateValue();

		public readonly StateValue SeventhValue = new StateValue();

		public readonly StateValue EighthValue = new StateValue();

		public readonly StateValue NinthValue = new StateValue();

		public readonly StateValue TenthValue = new StateValue();

		public void ToggleFirstValue()
		{
			Flip(FirstValue, FirstValueChanged);
		}

		public void ToggleFifthValue()
		{
			Flip(FifthValue, FifthValueChanged);
		}

		public void ToggleSixthValue()
		{
			Flip(SixthValue, SixthValueChanged);
		}

		public void ToggleNinthValue()
		{
			Flip(NinthValue, NinthValueChanged);
		}

		public void Start()
		{
			APURunning.Switch(true);
			Raise(APURunning, ApuRunningChanged);
		}

		public void Stop()
		{
			APURunning.Switch(false);
			Raise(APURunning, ApuRunningChanged);
		}

		// WeightDisplayPanel
		public readonly StateValue yhy = new StateValue(StringLookup.elq(1164363040));

		// Push buttons: the source names no simulator control for them, so they do nothing.
		public void zfn()
		{
		}

		public void zfo()
		{
		}

		// ButtonPanelView
		public void RunFirstCommand()
		{
		}

		public void RunSecondCommand()
		{
		}

		public void RunThirdCommand()
		{
		}

		public void RunFourthCommand()
		{
		}

		public void RunFifthCommand()
		{
		}

		public void RunSixthCommand()
		{
		}

		public void RunFirstAction()
		{
		}

		public void RunSecondAction()
		{
		}

		public void ywa()
		{
		}

		public void ywg()
		{
		}

		public void ywh()
		{
		}

		public void zes()
		{
		}

		public void yxq()
		{
		}
	}
}
