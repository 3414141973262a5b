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
