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
	}
}
