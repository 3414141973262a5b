/*
 * Declares two contracts with no code of their own: a byte link with file storage, and operations
 * for inverter parameters, alarms and commands.
 */
using System;
using System.Threading.Tasks;

namespace OBVANEX.Bluetooth
{
	public interface IBluetoothManager
	{
		Task<bool> Connect();
		Task<byte[]> TransferData(byte[] dataToSend);
		bool SaveFile(String xDoc);
		String GetFile();
	}

	public interface IInverterConnectionManager
	{
		Task<String> GetModel();
		Task<bool> ReadParameterValue(Model.Parameter parameter);
		Task<bool> WriteParameterValue(Model.Parameter parameter);
		/// <summary>
		/// Returns void, not a Task, so callers cannot await it or read a result from its return.
		/// </summary>
		void ReadMonitorParameterValue(MonitorParameter monitorParameter);
		Task<int> ReadAlarm();
		void ClearAlarm();
		void Run();
		void Stop();
		void Initialize();
		void Copy();
		void Apply();
		Task<bool> ReadInformation(Model.Information information);
	}
}
