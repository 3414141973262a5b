namespace App.Views
{
	/// <summary>
	/// The names of the setting records that pages pick by a readable key.
	/// </summary>
	public static class SettingKeys
	{
		public const string PeriodicWeather = nameof(PeriodicWeather);

		public const string PositionConfirmation = nameof(PositionConfirmation);

		public const string ParkingBrakeSafeMode = nameof(ParkingBrakeSafeMode);

		public const string DepartureFlightPlanSafeMode = nameof(DepartureFlightPlanSafeMode);

		public const string LandingRateConfirmation = nameof(LandingRateConfirmation);

		public const string TransponderSafeMode = nameof(TransponderSafeMode);

		public const string CalloutConfirmation = nameof(CalloutConfirmation);

		public const string OnGroundSafeMode = nameof(OnGroundSafeMode);

		public const string SecondAction = nameof(SecondAction);

		public const string PpsSafeMode = nameof(PpsSafeMode);

		public const string PrimaryKey = nameof(PrimaryKey);

		public const string SecondaryKey = nameof(SecondaryKey);

		public const string HotkeyActionA = nameof(HotkeyActionA);

		public const string HotkeyActionB = nameof(HotkeyActionB);

		public const string HotkeyActionC = nameof(HotkeyActionC);

		public const string HotkeyActionD = nameof(HotkeyActionD);

		public const string HotkeyActionE = nameof(HotkeyActionE);

		public const string HotkeyActionF = nameof(HotkeyActionF);

		public const string HotkeyReset = nameof(HotkeyReset);

		public const string HotkeyActionG = nameof(HotkeyActionG);

		public const string HotkeyActionH = nameof(HotkeyActionH);

		public const string HotkeyActionI = nameof(HotkeyActionI);

		public const string NavigationFirstChoice = nameof(NavigationFirstChoice);

		public const string NavigationSecondChoice = nameof(NavigationSecondChoice);

		public const string NavigationThirdChoice = nameof(NavigationThirdChoice);

		public const string NavigationFifthChoice = nameof(NavigationFifthChoice);

		public const string IrsGeneralMode = nameof(IrsGeneralMode);

		public const string IrsDisplayMode = nameof(IrsDisplayMode);

		public const string IrsDisplayRate = nameof(IrsDisplayRate);

		public const string IrsValueOne = nameof(IrsValueOne);

		public const string IrsValueTwo = nameof(IrsValueTwo);

		public const string IrsValueThree = nameof(IrsValueThree);

		public const string IrsValueFour = nameof(IrsValueFour);

		public const string IrsValueFive = nameof(IrsValueFive);

		public const string IrsValueSix = nameof(IrsValueSix);

		public const string IrsValueSeven = nameof(IrsValueSeven);

		public const string IrsValueEight = nameof(IrsValueEight);

		public const string IrsValueNine = nameof(IrsValueNine);

		public const string CatalogFirstValue = nameof(CatalogFirstValue);

		public const string CatalogSecondValue = nameof(CatalogSecondValue);

		public const string CatalogMode = nameof(CatalogMode);

		public const string CatalogFirstToggle = nameof(CatalogFirstToggle);

		public const string CatalogSecondToggle = nameof(CatalogSecondToggle);

		public const string CatalogThirdToggle = nameof(CatalogThirdToggle);

		public const string CatalogLevel = nameof(CatalogLevel);

		public const string CatalogFirstText = nameof(CatalogFirstText);

		public const string CatalogSecondText = nameof(CatalogSecondText);

		public const string CatalogThirdText = nameof(CatalogThirdText);

		public const string CatalogFourthText = nameof(CatalogFourthText);

		public const string CatalogFifthText = nameof(CatalogFifthText);

		public const string GenericAnalogLeftIn = nameof(GenericAnalogLeftIn);

		public const string GenericAnalogLeftOut = nameof(GenericAnalogLeftOut);

		public const string GenericAnalogRightIn = nameof(GenericAnalogRightIn);

		public const string GenericAnalogRightOut = nameof(GenericAnalogRightOut);

		public const string TfiValueOne = nameof(TfiValueOne);

		public const string TfiValueTwo = nameof(TfiValueTwo);

		public const string TfiValueThree = nameof(TfiValueThree);

		public const string TfiValueFour = nameof(TfiValueFour);

		public const string TfiValueFive = nameof(TfiValueFive);

		public const string TfiValueSix = nameof(TfiValueSix);

		public const string AutopilotMode = nameof(AutopilotMode);

		public const string FuelValue = nameof(FuelValue);

		public const string FuelToggle = nameof(FuelToggle);

		public const string PayloadStationOne = nameof(PayloadStationOne);

		public const string PayloadStationTwo = nameof(PayloadStationTwo);

		public const string PayloadStationThree = nameof(PayloadStationThree);

		public const string AltitudePrimary = nameof(AltitudePrimary);

		public const string AltitudeSecondary = nameof(AltitudeSecondary);

		public const string AltitudeTertiary = nameof(AltitudeTertiary);

		public const string HeadingPrimary = nameof(HeadingPrimary);

		public const string HeadingSecondary = nameof(HeadingSecondary);

		public const string SpeedPreset = nameof(SpeedPreset);

		public const string SpeedMode = nameof(SpeedMode);

		public const string ReadingMode = nameof(ReadingMode);

		public const string OsdValue = nameof(OsdValue);

		public const string RemoteFirstValue = nameof(RemoteFirstValue);

		public const string RemoteSecondValue = nameof(RemoteSecondValue);

		public const string RemoteThirdValue = nameof(RemoteThirdValue);

		public const string RemoteCurrentValue = nameof(RemoteCurrentValue);
	}
}
