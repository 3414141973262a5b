/*
 * Talks to the inverter over Bluetooth by building small request frames and handing them to the
 * platform IBluetoothManager that DependencyService resolves. Each frame is nine bytes: a command
 * byte (2 to read, 3 to write, 5 in Initialize), a UInt16 index, a UInt16 subindex and a four-byte
 * value, all in the device's byte order from BitConverter. Where a reply is checked, byte 0 is a
 * status with 0 counting as success, and the bytes after it are read as an Int32 or as UTF-8 text.
 * Copy and Apply run the per-parameter read and write over the cached parameter set and move the
 * values to and from an XML file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Text;
using System.Threading.Tasks;
using OBVANEX.Model;
using Xamarin.Forms;

namespace OBVANEX.Bluetooth
{
	public class InverterConnectionManager : IInverterConnectionManager
	{
		/// <summary>
		/// Reads index 1, subindex 1 and decodes every reply byte after the first as UTF-8, so a
		/// one-byte reply gives an empty string.
		/// </summary>
		public async Task<string> GetModel()
		{
			byte[] modelBytes = null;

			await Task.Run(async delegate 
			{
				List<byte> data = new List<byte>();
				data.Add(2);
				data.AddRange(BitConverter.GetBytes((UInt16)1));
				data.AddRange(BitConverter.GetBytes((UInt16)1));
				data.AddRange(BitConverter.GetBytes((UInt32)0));
				modelBytes = await DependencyService.Get<IBluetoothManager> ().TransferData(data.ToArray());
			});

			string model = Encoding.UTF8.GetString (modelBytes, 1, modelBytes.Length - 1);

			return model;
		}

		/// <summary>
		/// On status 0 the four bytes after the status become Value, and any other status leaves
		/// Value as it was. Being async void, it returns before the reply arrives, so the new Value
		/// shows up later through PropertyChanged.
		/// </summary>
		public async void ReadMonitorParameterValue (MonitorParameter monitorParameter)
		{
			await Task.Run (async delegate
				{
					var data = new List<byte> ();
					data.Add(2);
					// Convert.ToUInt16 parses the decimal string: Index "9000" becomes 0x2328,
					// which BitConverter writes as 0x28, 0x23 on a little-endian device. Text
					// outside 0 to 65535 throws.
					UInt16 index = Convert.ToUInt16(monitorParameter.Index);
					UInt16 subindex = Convert.ToUInt16(monitorParameter.Subindex);
					data.AddRange (BitConverter.GetBytes (index));
					data.AddRange (BitConverter.GetBytes (subindex));
					// GetBytes(0) takes an int here, so this adds four zero bytes and keeps the
					// frame at nine.
					data.AddRange (BitConverter.GetBytes(0));
					byte[] response = await DependencyService.Get<IBluetoothManager>().TransferData (data.ToArray ());

					if (response[0] == 0)
					{
						int value = BitConverter.ToInt32(response, 1);
						monitorParameter.Value = value;
					}
				});
		}

		public async Task<int> ReadAlarm ()
		{
			byte[] response = null;
			await Task.Run (async delegate {
				var data = new List<byte>();
				data.Add(2);
				int id = 1000;
				UInt16 subid = 1;
				data.AddRange(BitConverter.GetBytes((UInt16)id));
				data.AddRange(BitConverter.GetBytes(subid));
				data.AddRange(BitConverter.GetBytes(0));
				response = await DependencyService.Get<IBluetoothManager>().TransferData(data.ToArray());
			});

			// A status other than 0 is a failed read: it throws, as a short reply does, and the
			// caller keeps the alarm it shows.
			if (response[0] != 0)
			{
				throw new InvalidOperationException();
			}
			return BitConverter.ToInt32 (response, 1);
		}

		/// <summary>
		/// Returns true on a non-zero status and false on success, so the result is an error flag
		/// and not the value read.
		/// </summary>
		public async Task<bool> ReadParameterValue(Parameter parameter)
		{
			bool error = false;
			await Task.Run(async delegate
			               {
				var data = new List<byte>();
				data.Add(2);
				int index = Convert.ToUInt16(parameter.Index);
				UInt16 id = Convert.ToUInt16(parameter.Subindex);
				data.AddRange(BitConverter.GetBytes((UInt16)index));
				data.AddRange(BitConverter.GetBytes(id));
				data.AddRange(BitConverter.GetBytes(0));
				byte[] response = await DependencyService.Get<IBluetoothManager>().TransferData(data.ToArray());

				if(response[0]==0)
				{
					int value = BitConverter.ToInt32(response, 1);
					parameter.Value = value;
				}
				else
				{
					error = true;
				}
			});
			return error;
		}

		/// <summary>
		/// Writes 0 to index 1000, subindex 1, the same address that ReadAlarm reads.
		/// </summary>
		public async void ClearAlarm()
		{
			await Task.Run (async delegate {
				var data = new List<byte>();
				data.Add (3);
				UInt16 id = 1000;
				UInt16 subid = 1;
				data.AddRange(BitConverter.GetBytes(id));
				data.AddRange(BitConverter.GetBytes(subid));
				data.AddRange(BitConverter.GetBytes(0));
				byte[] response = await DependencyService.Get<IBluetoothManager>().TransferData(data.ToArray());
			});
		}

		/// <summary>
		/// parameter.Value must be set before this is called: Value.Value on a null int? throws
		/// InvalidOperationException inside the task, and the await rethrows it.
		/// </summary>
		public async Task<bool> WriteParameterValue(Parameter parameter)
		{
			bool error = false;
			await Task.Run(async delegate
			               {
				var data = new List<byte>();
				data.Add(3);
				UInt16 index = Convert.ToUInt16(parameter.Index);
				UInt16 id = Convert.ToUInt16(parameter.Subindex);
				data.AddRange(BitConverter.GetBytes(index));
				data.AddRange(BitConverter.GetBytes(id));
				data.AddRange(BitConverter.GetBytes(parameter.Value.Value));
				byte[] response = await DependencyService.Get<IBluetoothManager>().TransferData(data.ToArray());
				});
			return error;
		}

		/// <summary>
		/// Writes 1 to index 10, subindex 1, while Stop writes 0 to a different address, index
		/// 2000.
		/// </summary>
		public async void Run ()
		{
			await Task.Run (async delegate {
				var data = new List<byte>();
				data.Add(3);
				int id = 10;
				UInt16 subid = 1;
				data.AddRange(BitConverter.GetBytes((UInt16)id));
				data.AddRange(BitConverter.GetBytes(subid));
				data.AddRange(BitConverter.GetBytes(1));
				byte[] response = await DependencyService.Get<IBluetoothManager>().TransferData(data.ToArray());
			});
		}

		public async void Stop ()
		{
			await Task.Run (async delegate {
				var data = new List<byte>();
				data.Add(3);
				int id = 2000;
				UInt16 subid = 1;
				data.AddRange(BitConverter.GetBytes((UInt16)id));
				data.AddRange(BitConverter.GetBytes(subid));
				data.AddRange(BitConverter.GetBytes(0));
				byte[] response = await DependencyService.Get<IBluetoothManager>().TransferData(data.ToArray());
			});
		}

		public async void Initialize ()
		{
			await Task.Run (async delegate {
				var data = new List<byte> ();
				data.Add (5);
				int id = 1;
				UInt16 subid = 1;
				data.AddRange (BitConverter.GetBytes ((UInt16)id));
				data.AddRange (BitConverter.GetBytes (subid));
				data.AddRange (BitConverter.GetBytes (0));
				byte[] response = await DependencyService.Get<IBluetoothManager> ().TransferData (data.ToArray ());
			});
		}

		/// <summary>
		/// Reads the parameters one at a time, awaiting each before the next. It then saves a
		/// Parameters root with one Parameter element per index, subindex and value, which is the
		/// shape Apply reads back.
		/// </summary>
		public async void Copy()
		{
			var parameters = await InverterModelFactory.Instance.GetParameters ();

			var xDoc = new XDocument ();
			var xParameters = new XElement ("Parameters");

			foreach (var parameter in parameters) {
				var retVal = await ReadParameterValue (parameter);
				// A failed read leaves the previous Value, so the attribute can carry a stale
				// value; a parameter whose Value is still null is skipped.
				if (parameter.Value == null)
					continue;
				xParameters.Add (new XElement ("Parameter", new XAttribute ("Index", parameter.Index), new XAttribute ("Subindex", parameter.Subindex), new XAttribute ("Value", parameter.Value)));
			}

			xDoc.Add (xParameters);

			DependencyService.Get<IBluetoothManager> ().SaveFile (xDoc.ToString ());
		}

		/// <summary>
		/// A file entry is written only when its Index and Subindex strings exactly equal those of
		/// a cached parameter, so "1" does not match "01". Each match gets its Value set on the
		/// shared cached object first, and writes go out in file order.
		/// </summary>
		public async void Apply()
		{
			var parameters = await InverterModelFactory.Instance.GetParameters ();

			var xmlString = DependencyService.Get<IBluetoothManager> ().GetFile ();
			var xDoc = XDocument.Parse (xmlString);
			foreach (var parameter in xDoc.Root.Descendants("Parameter")) {
				var index = parameter.Attribute ("Index").Value;
				var subindex = parameter.Attribute ("Subindex").Value;
				// A non-numeric or out-of-range Value attribute makes Convert.ToInt32 throw, which
				// ends the loop and leaves the later entries unwritten.
				int value = Convert.ToInt32 (parameter.Attribute ("Value").Value);

				var matchedParameter = parameters.FirstOrDefault (p => p.Index == index && p.Subindex == subindex);

				if (matchedParameter != null) {
					matchedParameter.Value = value;
					var retVal = await WriteParameterValue (matchedParameter);
				}
			}
		}

		/// <summary>
		/// Returns true on a non-zero status. On success, the text after the status byte becomes
		/// Value, and InformationViewModel re-raises it as InformationValue.
		/// </summary>
		public async Task<bool> ReadInformation(Information information)
		{
			bool error = false;
			await Task.Run(async delegate
			               {
				var data = new List<byte>();
				data.Add(2);
				UInt16 index = Convert.ToUInt16(information.Index);
				UInt16 id = Convert.ToUInt16(information.Subindex);
				data.AddRange(BitConverter.GetBytes((UInt16)index));
				data.AddRange(BitConverter.GetBytes(id));
				data.AddRange(BitConverter.GetBytes(0));
				byte[] response = await DependencyService.Get<IBluetoothManager>().TransferData(data.ToArray());

				if(response[0]==0)
				{
					information.Value = Encoding.UTF8.GetString (response, 1, response.Length - 1);
				}
				else
				{
					error = true;
				}
			});
			return error;
		}
	}
}
