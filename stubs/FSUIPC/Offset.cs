// Stand-in for the FSUIPC client library: an offset of the simulator's memory. A value written
// goes to the connection's memory on Process, and Process reads the value back.
using System;
using System.Collections.Generic;

namespace FSUIPC
{
	internal interface IOffset
	{
		void Write(Dictionary<int, object> memory);

		void Read(Dictionary<int, object> memory);
	}

	public sealed class Offset<T> : IOffset
	{
		private T value;
		private bool written;

		public Offset(int address)
		{
			Address = address;
			lock (FSUIPCConnection.Offsets)
			{
				FSUIPCConnection.Offsets.Add(this);
			}
		}

		public int Address { get; }

		public T Value
		{
			get { return value; }
			set
			{
				this.value = value;
				written = true;
			}
		}

		void IOffset.Write(Dictionary<int, object> memory)
		{
			if (written)
			{
				memory[Address] = value;
				written = false;
			}
		}

		void IOffset.Read(Dictionary<int, object> memory)
		{
			if (memory.TryGetValue(Address, out object stored))
			{
				value = stored is T same ? same : (T)Convert.ChangeType(stored, typeof(T));
			}
		}
	}
}
