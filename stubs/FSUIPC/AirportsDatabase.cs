// Stand-in for the FSUIPC client library: the airports database. Its airports, runways and gates
// come from one plain data file, named by the FSUIPC_AIRPORTS_FILE environment variable, else
// airports.txt beside this assembly. Lines are tab-separated; '#' starts a comment:
//   A  ICAO
//   R  ICAO  ID  Type  Surface  OneWay  MinimumRVR  TrafficDirection  Latitude  Longitude  Heading
//      PatternDirection  PatternAltitudeFeet  [ILSName  ILSID  ILSFrequency  ILSHeading  ILSSlope]
//   G  ICAO  ID  RadiusFeet  Latitude  Longitude  Heading  Type
// A runway without the ILS columns has no ILSInfo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace FSUIPC
{
	public sealed class AirportsDatabase
	{
		private DateTime loadedStamp;

		public AirportsDatabase()
		{
			Airports = new FsAirportCollection(this);
			DatabaseFolder = Path.GetDirectoryName(Path.GetFullPath(DataFile));
		}

		public static string DataFile => Environment.GetEnvironmentVariable("FSUIPC_AIRPORTS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "airports.txt");

		public FsAirportCollection Airports { get; }

		public bool IsLoaded { get; private set; }

		/// <summary>True when the loaded airports match the data file as it was at the last CheckStatus.</summary>
		public bool DatabaseUpToDate { get; private set; }

		public bool MakeRunwaysFilesExist => File.Exists(DataFile);

		public string MakeRunwaysFolder { get; set; }

		public string DatabaseFolder { get; set; }

		public void CheckStatus()
		{
			DatabaseUpToDate = IsLoaded && File.Exists(DataFile) && File.GetLastWriteTimeUtc(DataFile) == loadedStamp;
		}

		public void Clear()
		{
			Airports.Set(new Dictionary<string, FsAirport>(StringComparer.OrdinalIgnoreCase));
			IsLoaded = false;
			DatabaseUpToDate = false;
		}

		public Task RebuildDatabaseAsync()
		{
			return Task.Run(Load);
		}

		public void Load()
		{
			string file = DataFile;
			DateTime stamp = File.GetLastWriteTimeUtc(file);
			Dictionary<string, FsAirport> airports = new Dictionary<string, FsAirport>(StringComparer.OrdinalIgnoreCase);
			foreach (string line in File.ReadAllLines(file))
			{
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
				{
					continue;
				}
				string[] f = line.Split('\t');
				if (f[0] == "A")
				{
					airports[f[1]] = new FsAirport(f[1]);
				}
				else if (f[0] == "R")
				{
					airports[f[1]].AllRunways.Add(new FsRunway
					{
						ID = f[2],
						RunwayType = Enum.Parse<FsRunwayType>(f[3]),
						SurfaceType = f[4],
						OneWay = bool.Parse(f[5]),
						MinimumRVR = Number(f[6]),
						Traffic = new FsRunwayTraffic { TrafficDirection = f[7] },
						Latitude = Number(f[8]),
						Longitude = Number(f[9]),
						Heading = Number(f[10]),
						PatternInfo = new FsRunwayPattern { DirectionLanding = f[11], AltitudeFeet = Number(f[12]) },
						ILSInfo = f.Length > 13 ? new FsILSInfo { Name = f[13], ID = f[14], Frequency = f[15], Heading = Number(f[16]), Slope = Number(f[17]) } : null
					});
				}
				else if (f[0] == "G")
				{
					airports[f[1]].AllGates.Add(new FsGate
					{
						ID = f[2],
						RadiusFeet = Number(f[3]),
						Latitude = Number(f[4]),
						Longitude = Number(f[5]),
						Heading = Number(f[6]),
						Type = Enum.Parse<FsGateType>(f[7])
					});
				}
			}
			Airports.Set(airports);
			loadedStamp = stamp;
			IsLoaded = true;
			DatabaseUpToDate = true;
		}

		private static double Number(string text)
		{
			return double.Parse(text, CultureInfo.InvariantCulture);
		}

		// The simulator keeps the aircraft's latitude at 0x0560 and its longitude at 0x0568, 8 bytes
		// each, and its true heading at 0x0580, 4 bytes, in these units to the degree.
		private const double LatitudeUnits = 10001750.0 * 65536.0 * 65536.0 / 90.0;
		private const double LongitudeUnits = 65536.0 * 65536.0 * 65536.0 * 65536.0 / 360.0;
		private const double HeadingUnits = 65536.0 * 65536.0 / 360.0;

		/// <summary>Feet from the aircraft to the point, on a sphere.</summary>
		internal static double FeetFromAircraft(double latitude, double longitude)
		{
			const double feetPerRadian = 20902231.0;
			double aircraftLatitude = Convert.ToInt64(FSUIPCConnection.Read(0x0560)) / LatitudeUnits;
			double aircraftLongitude = Convert.ToInt64(FSUIPCConnection.Read(0x0568)) / LongitudeUnits;
			double lat1 = latitude * Math.PI / 180, lat2 = aircraftLatitude * Math.PI / 180;
			double dLat = lat2 - lat1, dLon = (aircraftLongitude - longitude) * Math.PI / 180;
			double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2);
			return 2 * feetPerRadian * Math.Asin(Math.Sqrt(a));
		}

		/// <summary>Puts the stand-in's aircraft at the place, facing the heading, on the ground.</summary>
		internal static void MoveAircraft(double latitude, double longitude, double heading)
		{
			FSUIPCConnection.Write(0x0560, (long)(latitude * LatitudeUnits));
			FSUIPCConnection.Write(0x0568, (long)(longitude * LongitudeUnits));
			FSUIPCConnection.Write(0x0580, (uint)(heading % 360 * HeadingUnits));
			FSUIPCConnection.Write(0x0366, (short)1);
		}
	}

	public sealed class FsAirportCollection : IEnumerable<FsAirport>
	{
		private readonly AirportsDatabase database;
		private Dictionary<string, FsAirport> airports = new Dictionary<string, FsAirport>();

		internal FsAirportCollection(AirportsDatabase database)
		{
			this.database = database;
		}

		/// <summary>The airport with this ICAO code, or null. The data file is read on the first lookup.</summary>
		public FsAirport this[string icao]
		{
			get
			{
				if (!database.IsLoaded && database.MakeRunwaysFilesExist)
				{
					database.Load();
				}
				return airports.TryGetValue(icao, out FsAirport airport) ? airport : null;
			}
		}

		internal void Set(Dictionary<string, FsAirport> airports)
		{
			this.airports = airports;
		}

		/// <summary>The loaded airports; none until the database is loaded.</summary>
		public IEnumerator<FsAirport> GetEnumerator()
		{
			return airports.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public enum AirportComponents
	{
		Runways,
		RunwayDetails,
		Gates
	}

	public sealed class FsAirport
	{
		internal readonly List<FsRunway> AllRunways = new List<FsRunway>();
		internal readonly List<FsGate> AllGates = new List<FsGate>();

		internal FsAirport(string icao)
		{
			ICAO = icao;
		}

		public string ICAO { get; }

		/// <summary>Empty until LoadComponents loads the runways.</summary>
		public FsRunwayCollection Runways { get; } = new FsRunwayCollection();

		/// <summary>Empty until LoadComponents loads the gates.</summary>
		public FsGateCollection Gates { get; } = new FsGateCollection();

		public void LoadComponents(AirportComponents components)
		{
			if (components == AirportComponents.Gates)
			{
				Gates.Clear();
				Gates.AddRange(AllGates);
			}
			else
			{
				Runways.Clear();
				Runways.AddRange(AllRunways);
			}
		}

		/// <summary>The library measures distances from the aircraft; this stand-in keeps none, so there is nothing to set.</summary>
		public void SetReferenceLocation(AirportComponents components)
		{
		}
	}

	public sealed class FsRunwayCollection : List<FsRunway>
	{
		public FsRunway this[string id] => Find(r => string.Equals(r.ID, id, StringComparison.OrdinalIgnoreCase)) ?? throw new IndexOutOfRangeException(id);
	}

	public sealed class FsGateCollection : List<FsGate>
	{
		public FsGate this[string id] => Find(g => string.Equals(g.ID, id, StringComparison.OrdinalIgnoreCase)) ?? throw new IndexOutOfRangeException(id);
	}

	public enum FsRunwayType
	{
		LandingTakeoff
	}

	public enum FsGateType
	{
		Gate,
		JetwayRampGA,
		RampGA,
		Parking,
		Cargo,
		Military
	}

	public sealed class FsRunway
	{
		public string ID { get; init; }

		public FsRunwayType RunwayType { get; init; }

		public string SurfaceType { get; init; }

		public bool OneWay { get; init; }

		public double MinimumRVR { get; init; }

		public FsRunwayTraffic Traffic { get; init; }

		public FsRunwayPattern PatternInfo { get; init; }

		/// <summary>Null when the runway has no localizer.</summary>
		public FsILSInfo ILSInfo { get; init; }

		internal double Latitude { get; init; }

		internal double Longitude { get; init; }

		internal double Heading { get; init; }

		/// <summary>From the aircraft to the runway's threshold.</summary>
		public double DistanceNauticalMiles => AirportsDatabase.FeetFromAircraft(Latitude, Longitude) / 6076.12;

		/// <summary>Puts the aircraft on the runway's threshold, facing along it.</summary>
		public void MoveAircraftHere(bool pauseAfterMove)
		{
			AirportsDatabase.MoveAircraft(Latitude, Longitude, Heading);
		}
	}

	public sealed class FsRunwayTraffic
	{
		public string TrafficDirection { get; init; }
	}

	public sealed class FsRunwayPattern
	{
		public string DirectionLanding { get; init; }

		public double AltitudeFeet { get; init; }
	}

	public sealed class FsILSInfo
	{
		public string Name { get; init; }

		public string ID { get; init; }

		public string Frequency { get; init; }

		public double Heading { get; init; }

		public double Slope { get; init; }
	}

	public sealed class FsGate
	{
		public string ID { get; init; }

		public double RadiusFeet { get; init; }

		public FsGateType Type { get; init; }

		public bool IsAIPlaneAtGate { get; set; }

		/// <summary>True when the aircraft stands within the gate's radius.</summary>
		public bool IsPlayerAtGate => AirportsDatabase.FeetFromAircraft(Latitude, Longitude) <= RadiusFeet;

		internal double Latitude { get; init; }

		internal double Longitude { get; init; }

		internal double Heading { get; init; }

		public void MoveAircraftHere(bool pauseAfterMove)
		{
			AirportsDatabase.MoveAircraft(Latitude, Longitude, Heading);
		}
	}
}
