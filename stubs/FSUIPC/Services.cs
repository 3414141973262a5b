// Stand-in for the FSUIPC client library: the weather, AI traffic and payload services. Each
// answers from the lists and values that it holds; nothing is made up.
using System.Collections.Generic;
using System.Linq;

namespace FSUIPC
{
	public sealed class WeatherServices
	{
		private readonly FsWeather weather = new FsWeather();

		public FsWeather GetWeatherAtAircraft()
		{
			return weather;
		}
	}

	public sealed class FsWeather
	{
		/// <summary>The simulator's weather always has its surface layer: calm until it is set.</summary>
		public List<FsWindLayer> WindLayers { get; } = new List<FsWindLayer> { new FsWindLayer() };

		public List<FsCloudLayer> CloudLayers { get; } = new List<FsCloudLayer>();

		public FsVisibility Visibility { get; } = new FsVisibility();
	}

	public sealed class FsVisibility
	{
		public double RangeNauticalMiles { get; set; }
	}

	public sealed class FsWindLayer
	{
		public double UpperAltitudeFeet { get; set; }

		public double Direction { get; set; }

		public double SpeedKnots { get; set; }

		public double GustKnots { get; set; }

		public string Turbulence { get; set; }

		public double Shear { get; set; }
	}

	public enum FsPrecipitationType
	{
		None
	}

	public sealed class FsCloudLayer
	{
		public double LowerAltitudeFeet { get; set; }

		public double UpperAltitudeFeet { get; set; }

		public string CloudType { get; set; }

		public int CoverageOctas { get; set; }

		public string Icing { get; set; }

		public FsPrecipitationType PrecipitationType { get; set; }

		public string PrecipitationRate { get; set; }

		public string Turbulence { get; set; }
	}

	public sealed class AITrafficServices
	{
		public List<AIPlaneInfo> GroundTraffic { get; } = new List<AIPlaneInfo>();

		public List<AIPlaneInfo> AirborneTraffic { get; } = new List<AIPlaneInfo>();

		/// <summary>The library reads these identifiers from the simulator; the stand-in's planes carry none.</summary>
		public void UpdateExtendedPlaneIndentifiers(bool tailNumber, bool airlineAndFlightNumber, bool aircraftTypeAndModel, bool title)
		{
		}

		/// <summary>The lists are the traffic that the stand-in holds, so there is nothing to read again.</summary>
		public void RefreshAITrafficInformation()
		{
		}
	}

	public sealed class AIPlaneInfo
	{
	}

	public enum FSFuelTanks
	{
	}

	public sealed class FsFuelTank
	{
		public FSFuelTanks Tank { get; set; }

		public double LevelPercentage { get; set; }

		public double LevelUSGallons { get; set; }

		public double WeightLbs { get; set; }

		public double WeightKgs => WeightLbs * 0.45359237;
	}

	public sealed class FsPayloadStation
	{
		public double WeightLbs { get; set; }

		public double WeightKgs => WeightLbs * 0.45359237;
	}

	public sealed class PayloadServices
	{
		public List<FsFuelTank> FuelTanks { get; } = new List<FsFuelTank>();

		/// <summary>The stand-in's aircraft has four stations, empty until a weight is set.</summary>
		public List<FsPayloadStation> PayloadStations { get; } = new List<FsPayloadStation> { new FsPayloadStation(), new FsPayloadStation(), new FsPayloadStation(), new FsPayloadStation() };

		public double FuelWeightLbs { get; private set; }

		public double FuelLevelUSGallons { get; private set; }

		/// <summary>Totals the fuel of the tanks held.</summary>
		public void RefreshData()
		{
			FuelWeightLbs = FuelTanks.Sum(t => t.WeightLbs);
			FuelLevelUSGallons = FuelTanks.Sum(t => t.LevelUSGallons);
		}
	}
}
