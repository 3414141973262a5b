using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft whose switches, selectors and values the cockpit panels show and drive. Each
	/// state is a value that a view reads; its public delegate field tells the views of a change.
	/// </summary>
	public class ChannelViewModel : AircraftData
	{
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

		public readonly StateValue FirstValue = new StateValue();

		public readonly StateValue SecondValue = new StateValue();

		public readonly StateValue ThirdValue = new StateValue();

		public readonly StateValue FourthValue = new StateValue();

		public readonly StateValue FifthValue = new StateValue();

		public readonly StateValue SixthValue = new StateValue();

		public readonly StateValue SeventhValue = new StateValue();

		public readonly StateValue EighthValue = new StateValue();

		public readonly StateValue NinthValue = new StateValue();

		public readonly StateValue TenthValue = new StateValue();

		public readonly StateValue APURunning = new StateValue();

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
	}
}
