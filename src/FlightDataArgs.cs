using System;

namespace App.Views
{
	/// <summary>
	/// An altitude in feet; hzl gives it in metres.
	/// </summary>
	public sealed class AltitudeChangedArgs : EventArgs
	{
		private readonly int feet;

		public AltitudeChangedArgs(int feet)
		{
			this.feet = feet;
		}

		public int hzk()
		{
			return feet;
		}

		public int hzl()
		{
			return (int)Math.Round(feet * 0.3048);
		}
	}

	/// <summary>
	/// A distance in nautical miles.
	/// </summary>
	public sealed class DistanceArgs : EventArgs
	{
		private readonly double miles;

		public DistanceArgs(double miles)
		{
			this.miles = miles;
		}

		public double dtf()
		{
			return miles;
		}
	}

	/// <summary>
	/// A heading in degrees.
	/// </summary>
	public sealed class HeadingChangedArgs : EventArgs
	{
		private readonly int degrees;

		public HeadingChangedArgs(int degrees)
		{
			this.degrees = degrees;
		}

		public int dtc()
		{
			return degrees;
		}
	}

	public sealed class CounterChangedArgs : EventArgs
	{
		private readonly int count;

		public CounterChangedArgs(int count)
		{
			this.count = count;
		}

		public int eon()
		{
			return count;
		}
	}

	/// <summary>
	/// A vertical rate in feet per minute, negative going down.
	/// </summary>
	public sealed class RateChangedArgs : EventArgs
	{
		private readonly int rate;

		public RateChangedArgs(int rate)
		{
			this.rate = rate;
		}

		public int ebo()
		{
			return rate;
		}
	}

	/// <summary>
	/// A speed, or a change of speed, in knots.
	/// </summary>
	public sealed class SpeedChangedArgs : EventArgs
	{
		private readonly int knots;

		public SpeedChangedArgs(int knots)
		{
			this.knots = knots;
		}

		public int ewy()
		{
			return knots;
		}
	}

	/// <summary>
	/// A position: latitude and longitude in degrees.
	/// </summary>
	public sealed class CoordinatesChangedArgs : EventArgs
	{
		private readonly (double Latitude, double Longitude) position;

		public CoordinatesChangedArgs((double Latitude, double Longitude) position)
		{
			this.position = position;
		}

		public double mhq()
		{
			return position.Latitude;
		}

		public double mhr()
		{
			return position.Longitude;
		}
	}

	/// <summary>
	/// A text setting of the flight data.
	/// </summary>
	public sealed class gi : EventArgs
	{
		public readonly string Value;

		public gi(string value)
		{
			Value = value;
		}
	}
}
