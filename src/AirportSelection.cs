using System.Linq;
using FSUIPC;

namespace App.Views
{
	/// <summary>
	/// The airport that the user last looked up for the destination, and where the aircraft stands
	/// there.
	/// </summary>
	public static class AirportSelection
	{
		private static FsAirport airport;

		private static readonly UserLocationInfo location = new UserLocationInfo();

		public static FsAirport UserAircraftInformation()
		{
			return airport;
		}

		public static void UserAircraftInformation(FsAirport value)
		{
			airport = value;
		}

		/// <summary>
		/// The runway of the user's airport nearest the aircraft, or null while there is none.
		/// </summary>
		public static UserLocationInfo UserLocation()
		{
			FsRunway runway = airport?.Runways.OrderBy(r => r.DistanceNauticalMiles).FirstOrDefault();
			if (runway == null)
			{
				return null;
			}
			location.RunwayID.Value = runway.ID;
			return location;
		}
	}

	public sealed class UserLocationInfo
	{
		public readonly StateValue RunwayID = new StateValue();
	}
}
