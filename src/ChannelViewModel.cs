using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft whose switches, selectors and values the cockpit panels show and drive. Each
	/// state is a value that a view reads; its public delegate field tells the views of a change.
	/// </summary>
	public class ChannelViewModel : AircraftData
	{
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

		// A push button: no view shows a state for it.
		public void yxq()
		{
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

		// A push button: no view shows a state for it.
		public void yym()
		{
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
	}
}
