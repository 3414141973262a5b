using System;
using System.Collections.Generic;
using FSUIPC;

namespace App.Views
{
	/// <summary>
	/// An aircraft's flight data as the simulator reports it, its payload stations, and four text
	/// settings. Read tells the views of each reading that has changed.
	/// </summary>
	public sealed class FlightData
	{
		private const double FeetPerMetre = 1 / 0.3048;

		// Indicated altitude (ft), radio altitude (m * 65536), ground elevation (m * 256).
		private static readonly Offset<int> altitude = new Offset<int>(0x3324);
		private static readonly Offset<int> radioAltitude = new Offset<int>(0x31E4);
		private static readonly Offset<int> groundAltitude = new Offset<int>(0x0020);
		// GPS distance to the next waypoint (m) and time en route (s).
		private static readonly Offset<double> distance = new Offset<double>(0x6048);
		private static readonly Offset<int> timeEnRoute = new Offset<int>(0x60E4);
		// Ground speed (m/s * 65536), indicated airspeed (kt * 128).
		private static readonly Offset<int> groundSpeed = new Offset<int>(0x02B4);
		private static readonly Offset<int> airspeed = new Offset<int>(0x02BC);
		// Vertical speed and the vertical speed at the last touchdown (m/s * 256).
		private static readonly Offset<int> verticalSpeed = new Offset<int>(0x02C8);
		private static readonly Offset<int> touchdownRate = new Offset<int>(0x030C);
		// Latitude (degrees * 10001750 * 65536 * 65536 / 90) and longitude (degrees * 65536^4 / 360),
		// and the true heading (degrees * 65536 * 65536 / 360).
		private static readonly Offset<long> latitude = new Offset<long>(0x0560);
		private static readonly Offset<long> longitude = new Offset<long>(0x0568);
		private static readonly Offset<uint> heading = new Offset<uint>(0x0580);

		private readonly object[] sent = new object[12];

		private readonly string[] texts = new string[4];

		private int speedChange;

		private int lastAirspeed;

		public EventHandler<AltitudeChangedArgs> bfa;

		public EventHandler<AltitudeChangedArgs> bfb;

		public EventHandler<DistanceArgs> bfc;

		public EventHandler<HeadingChangedArgs> bfd;

		public EventHandler<HeadingChangedArgs> bfe;

		public EventHandler<CounterChangedArgs> bff;

		public EventHandler<AltitudeChangedArgs> bfg;

		public EventHandler<RateChangedArgs> bfh;

		public EventHandler<SpeedChangedArgs> bfi;

		public EventHandler<RateChangedArgs> bfj;

		public EventHandler<SpeedChangedArgs> bfk;

		public EventHandler<CoordinatesChangedArgs> bfl;

		public EventHandler<gi> nlx;

		public EventHandler<gi> nly;

		public EventHandler<gi> nlz;

		public EventHandler<gi> nma;

		public int bgl()
		{
			return altitude.Value;
		}

		public int bgm()
		{
			return (int)Math.Round(radioAltitude.Value / 65536.0 * FeetPerMetre);
		}

		public int bgn()
		{
			return (int)Math.Round(heading.Value * 360.0 / (65536.0 * 65536.0));
		}

		public int GroundSpeed => (int)Math.Round(groundSpeed.Value / 65536.0 * 3600 / 1852);

		public int bgo()
		{
			return timeEnRoute.Value;
		}

		public double bgp()
		{
			return Math.Round(distance.Value / 1852, 1);
		}

		public int bgq()
		{
			return FeetPerMinute(touchdownRate.Value);
		}

		public int bgr()
		{
			return speedChange;
		}

		public int bgs()
		{
			return FeetPerMinute(verticalSpeed.Value);
		}

		public int bgt()
		{
			return airspeed.Value / 128;
		}

		public int bgu()
		{
			return (int)Math.Round(groundAltitude.Value / 256.0 * FeetPerMetre);
		}

		public (double Latitude, double Longitude) bgv()
		{
			return (latitude.Value * 90.0 / (10001750.0 * 65536.0 * 65536.0), longitude.Value * 360.0 / (65536.0 * 65536.0 * 65536.0 * 65536.0));
		}

		/// <summary>
		/// The payload station at the index, as the simulator's payload services last read it.
		/// </summary>
		public FsPayloadStation this[int station] => FSUIPCConnection.PayloadServices.PayloadStations[station];

		public string nmf()
		{
			return texts[0];
		}

		public void nmf(string value)
		{
			texts[0] = value;
			nlx?.Invoke(this, new gi(value));
		}

		public string nmg()
		{
			return texts[1];
		}

		public void nmg(string value)
		{
			texts[1] = value;
			nly?.Invoke(this, new gi(value));
		}

		public string nmh()
		{
			return texts[2];
		}

		public void nmh(string value)
		{
			texts[2] = value;
			nlz?.Invoke(this, new gi(value));
		}

		public string nmi()
		{
			return texts[3];
		}

		public void nmi(string value)
		{
			texts[3] = value;
			nma?.Invoke(this, new gi(value));
		}

		/// <summary>
		/// Reads the simulator; the speed change is the airspeed gained since the last read.
		/// </summary>
		public void Read()
		{
			FSUIPCConnection.Process();
			speedChange = bgt() - lastAirspeed;
			lastAirspeed = bgt();
			Tell(bfa, 0, bgl(), new AltitudeChangedArgs(bgl()));
			Tell(bfb, 1, bgm(), new AltitudeChangedArgs(bgm()));
			Tell(bfc, 2, bgp(), new DistanceArgs(bgp()));
			Tell(bfd, 3, bgn(), new HeadingChangedArgs(bgn()));
			Tell(bfe, 4, GroundSpeed, new HeadingChangedArgs(GroundSpeed));
			Tell(bff, 5, bgo(), new CounterChangedArgs(bgo()));
			Tell(bfg, 6, bgu(), new AltitudeChangedArgs(bgu()));
			Tell(bfh, 7, bgs(), new RateChangedArgs(bgs()));
			Tell(bfi, 8, bgt(), new SpeedChangedArgs(bgt()));
			Tell(bfj, 9, bgq(), new RateChangedArgs(bgq()));
			Tell(bfk, 10, bgr(), new SpeedChangedArgs(bgr()));
			Tell(bfl, 11, bgv(), new CoordinatesChangedArgs(bgv()));
		}

		private void Tell<T>(EventHandler<T> field, int index, object value, T args)
		{
			if (!Equals(sent[index], value))
			{
				sent[index] = value;
				field?.Invoke(this, args);
			}
		}

		private static int FeetPerMinute(int metresPerSecond256)
		{
			return (int)Math.Round(metresPerSecond256 / 256.0 * 60 * FeetPerMetre);
		}
	}

	/// <summary>
	/// What the simulator last reported of the aircraft's state.
	/// </summary>
	public sealed class AircraftState
	{
		private static readonly Offset<short> onGround = new Offset<short>(0x0366);

		public bool OnGround => onGround.Value != 0;
	}

	/// <summary>
	/// The AI traffic around the aircraft: on the ground, and airborne.
	/// </summary>
	public sealed class TrafficSources
	{
		public List<AIPlaneInfo> FirstItems()
		{
			return FSUIPCConnection.AITrafficServices.GroundTraffic;
		}

		public List<AIPlaneInfo> SecondItems()
		{
			return FSUIPCConnection.AITrafficServices.AirborneTraffic;
		}
	}
}
