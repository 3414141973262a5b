using System;

namespace App.Views
{
	/// <summary>
	/// An aircraft's server settings: a primary and a secondary server (address and port), a data
	/// text and a range. Each setter tells the views through the field of what it changed.
	/// </summary>
	public sealed class ServerSettings
	{
		private string primary;

		private ushort primaryPort;

		private string secondary;

		private ushort secondaryPort;

		private string data;

		private int rangeStart;

		private int rangeEnd;

		public EventHandler<StatusEventArgs> PrimaryStatusChanged;

		public EventHandler<InfoEventArgs> PrimaryInfoChanged;

		public EventHandler<StatusEventArgs> SecondaryStatusChanged;

		public EventHandler<InfoEventArgs> SecondaryInfoChanged;

		public EventHandler<DataEventArgs> DataChanged;

		public EventHandler<RangeEventArgs> RangeChanged;

		public string Primary()
		{
			return primary;
		}

		public void Primary(string address)
		{
			primary = address;
			PrimaryStatusChanged?.Invoke(this, new StatusEventArgs(address));
		}

		public void Primary(ushort port)
		{
			primaryPort = port;
			PrimaryInfoChanged?.Invoke(this, new InfoEventArgs(port));
		}

		public ushort PrimaryInfo()
		{
			return primaryPort;
		}

		public string Secondary()
		{
			return secondary;
		}

		public void Secondary(string address)
		{
			secondary = address;
			SecondaryStatusChanged?.Invoke(this, new StatusEventArgs(address));
		}

		public void Secondary(ushort port)
		{
			secondaryPort = port;
			SecondaryInfoChanged?.Invoke(this, new InfoEventArgs(port));
		}

		public ushort SecondaryInfo()
		{
			return secondaryPort;
		}

		public string Data()
		{
			return data;
		}

		public void Data(string text)
		{
			data = text;
			DataChanged?.Invoke(this, new DataEventArgs(text));
		}

		public int RangeStart()
		{
			return rangeStart;
		}

		public int RangeEnd()
		{
			return rangeEnd;
		}
	}

	/// <summary>
	/// A server address.
	/// </summary>
	public sealed class StatusEventArgs : EventArgs
	{
		public readonly string Value;

		public StatusEventArgs(string value)
		{
			Value = value;
		}
	}

	/// <summary>
	/// A server port.
	/// </summary>
	public sealed class InfoEventArgs : EventArgs
	{
		public readonly ushort Value;

		public InfoEventArgs(ushort value)
		{
			Value = value;
		}
	}

	public sealed class DataEventArgs : EventArgs
	{
		public readonly string Value;

		public DataEventArgs(string value)
		{
			Value = value;
		}
	}

	public sealed class RangeEventArgs : EventArgs
	{
		public readonly int Start;

		public readonly int End;

		public RangeEventArgs(int start, int end)
		{
			Start = start;
			End = end;
		}
	}
}
