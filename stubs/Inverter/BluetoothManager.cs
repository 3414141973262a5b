// Stands in for the motor inverter behind IBluetoothManager (the phone's Bluetooth link). It
// answers the app's 9-byte requests (command, 16-bit index, 16-bit subindex, 32-bit value) from
// registers kept in memory, and keeps the one file that Copy saves and Apply reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using OBVANEX.Bluetooth;

namespace Inverter
{
	public class BluetoothManager : IBluetoothManager
	{
		const byte Read = 2, Write = 3, Initialize = 5;
		static readonly (int, int) RunCommand = (10, 1), StopCommand = (2000, 1), Alarm = (1000, 1);

		/// <summary>
		/// The settings as shipped, which Initialize restores.
		/// </summary>
		static readonly Dictionary<(int, int), int> shipped = new Dictionary<(int, int), int>()
		{
			{ (100, 1), 50 }, { (100, 2), 50 }, { (101, 1), 500 }
		};

		readonly string file;

		/// <param name="file">The file that SaveFile writes and GetFile reads.</param>
		public BluetoothManager(string file)
		{
			this.file = file;
			Registers = new Dictionary<(int, int), int>(shipped) { { (200, 1), 0 }, { (200, 2), 0 }, { (200, 3), 5650 }, { Alarm, 2 } };
		}

		/// <summary>
		/// False while the inverter is out of reach, so Connect fails.
		/// </summary>
		public bool InReach = true;

		public bool Running;

		public readonly Dictionary<(int, int), int> Registers;

		public readonly Dictionary<(int, int), string> Texts = new Dictionary<(int, int), string>()
		{
			{ (1, 1), "INV100" }, { (9000, 1), "INV100" }, { (9000, 2), "2.05" }, { (9000, 3), "40512877" }, { (9000, 4), "2.2 kW 4-pole" }
		};

		public Task<bool> Connect()
		{
			return Task.FromResult(InReach);
		}

		/// <summary>
		/// Replies with a status byte (0 for success) and the value, or the text for a text read.
		/// </summary>
		public Task<byte[]> TransferData(byte[] dataToSend)
		{
			var key = ((int)BitConverter.ToUInt16(dataToSend, 1), (int)BitConverter.ToUInt16(dataToSend, 3));
			var value = BitConverter.ToInt32(dataToSend, 5);
			byte status = 0;
			lock (Registers)
			{
				string text;
				if (dataToSend[0] == Read && Texts.TryGetValue(key, out text))
				{
					return Task.FromResult(new byte[] { 0 }.Concat(Encoding.UTF8.GetBytes(text)).ToArray());
				}
				if (dataToSend[0] == Write && (key == RunCommand || key == StopCommand))
				{
					Running = key == RunCommand;
				}
				else if (dataToSend[0] == Initialize && key == (1, 1))
				{
					foreach (var setting in shipped)
					{
						Registers[setting.Key] = setting.Value;
					}
				}
				else if (dataToSend[0] == Read && Registers.ContainsKey(key))
				{
					value = Registers[key];
				}
				else if (dataToSend[0] == Write && Registers.ContainsKey(key))
				{
					Registers[key] = value;
				}
				else
				{
					status = 1;
				}
			}
			return Task.FromResult(new byte[] { status }.Concat(BitConverter.GetBytes(value)).ToArray());
		}

		public bool SaveFile(string xDoc)
		{
			File.WriteAllText(file, xDoc);
			return true;
		}

		public string GetFile()
		{
			return File.ReadAllText(file);
		}
	}
}
