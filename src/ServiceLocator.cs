using System;
using FSUIPC;

namespace App.Views
{
	/// <summary>
	/// Holds the aircraft that the main shell has picked; every view takes its model from here.
	/// </summary>
	public static class ServiceLocator
	{
		private static AircraftData aircraft;

		private static EventHandler<PageChangedArgs> pageChanged;

		public static AircraftData GetAircraftData()
		{
			return aircraft;
		}

		/// <summary>
		/// Makes the aircraft current (null for none) and tells the subscribers.
		/// </summary>
		public static void SetAircraft(AircraftData value)
		{
			aircraft = value;
			pageChanged?.Invoke(null, new PageChangedArgs(value));
		}

		public static void SubscribePageChanged(EventHandler<PageChangedArgs> handler)
		{
			pageChanged += handler;
		}

		// RunwayView, RunwaySelectWindow: the destination
		private static FsAirport destination;

		private static FsRunway destinationRunway;

		public static FsAirport Destination()
		{
			return destination;
		}

		public static void Destination(FsAirport airport)
		{
			destination = airport;
		}

		public static FsRunway DestinationRunway()
		{
			return destinationRunway;
		}

		public static void DestinationRunway(FsRunway runway)
		{
			destinationRunway = runway;
		}
	}

	/// <summary>
	/// Tells that another aircraft has become current.
	/// </summary>
	public sealed class PageChangedArgs : EventArgs
	{
		private readonly AircraftData aircraft;

		public PageChangedArgs(AircraftData aircraft)
		{
			this.aircraft = aircraft;
		}

		public AircraftData GetAircraft()
		{
			return aircraft;
		}
	}
}
