using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft of the MCP toolbar.
	/// </summary>
	public class ToolbarViewModel : AircraftData
	{
		public EventHandler<FlagChangedEventArgs> cax;

		public EventHandler<FlagChangedEventArgs> cay;

		public EventHandler<FlagChangedEventArgs> cbk;

		public EventHandler<FlagChangedEventArgs> cbm;

		public EventHandler<FlagChangedEventArgs> cbh;

		public EventHandler<FlagChangedEventArgs> cav;

		public EventHandler<FlagChangedEventArgs> cbg;

		public EventHandler<FlagChangedEventArgs> cbl;

		public EventHandler<FlagChangedEventArgs> cbn;

		public EventHandler<FlagChangedEventArgs> caw;

		public readonly StateValue xre = new StateValue();

		public readonly StateValue xrf = new StateValue();

		public readonly StateValue xrr = new StateValue();

		public readonly StateValue xrt = new StateValue();

		public readonly StateValue xro = new StateValue();

		public readonly StateValue xrc = new StateValue();

		public readonly StateValue xrn = new StateValue();

		public readonly StateValue xrs = new StateValue();

		public readonly StateValue xru = new StateValue();

		public readonly StateValue xrd = new StateValue();

		public void ylw()
		{
			Flip(xre, cax);
		}

		public void ylx()
		{
			Flip(xrf, cay);
		}

		public void yly()
		{
			Flip(xrr, cbk);
		}

		public void ylz()
		{
			Flip(xrt, cbm);
		}

		public void yma()
		{
			Flip(xro, cbh);
		}

		public void ymb()
		{
			Flip(xrc, cav);
		}

		public void ymc()
		{
			Flip(xrn, cbg);
		}

		public void ymd()
		{
			Flip(xrs, cbl);
		}

		public void yme()
		{
			Flip(xru, cbn);
		}

		public void ymf()
		{
			Flip(xrd, caw);
		}

		// A push button: the source names no simulator control for it, so it does nothing.
		public void ymg()
		{
		}
	}
}
