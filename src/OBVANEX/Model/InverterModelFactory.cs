/*
 * Keeps one shared store of inverter model data, which Instance creates lazily under a lock.
 * Parameters, monitor parameters and alarms are read through XMLReader on the first Get call and
 * then cached, so every caller shares the same objects and any Value written onto them. Initialize
 * only passes the model on to the reader and clears no cache, so lists that are already loaded
 * stay as they were.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OBVANEX.XML;

namespace OBVANEX.Model
{
    public class InverterModelFactory
    {
        private static InverterModelFactory instance;

		private readonly XMLReader xmlReader;

		private IEnumerable<Parameter> parameters;

		private IEnumerable<MonitorParameter> monitorParameters;

		private IEnumerable<Alarm> alarms;

		private IList<Information> informations;

		private InverterModelFactory () 
		{
			this.xmlReader = new XMLReader ();
		}

		// Locking object for singleton pattern.
		static readonly object padlock = new object ();

		public static InverterModelFactory Instance 
		{ 
			get 
			{
				// Ensure singleton only creates one instance, no matter how may threads try to get it.
				lock (padlock)
				{
					if (instance == null)
					{
						instance = new InverterModelFactory ();
					}
					return instance;
				}
			}
		}

		public void Initialize (string model)
		{
			xmlReader.Initialize (model);
		}

		/// <summary>
		/// If the reader returns null, the cache stays empty and the next call reads again.
		/// </summary>
		public async Task<IEnumerable<Parameter>> GetParameters ()
		{
			if (this.parameters == null) {
				this.parameters = await this.xmlReader.ReadParameters ();
			}
			return this.parameters;
		}

		public async Task<IEnumerable<MonitorParameter>> GetMonitorParameters ()
		{
			if (this.monitorParameters == null) {
				this.monitorParameters = await this.xmlReader.ReadMonitorParameters ();
			}
			return this.monitorParameters;
		}

		public async Task<IEnumerable<Alarm>> GetAlarms ()
		{
			if (this.alarms == null) {
				this.alarms = await this.xmlReader.ReadAlarms ();
			}
			return this.alarms;
		}

		/// <summary>
		/// Builds the list in code rather than through XMLReader, with four entries at Index "9000"
		/// and Subindex "01" to "04". Later calls return the same objects, so text that
		/// ReadInformation writes to their Value stays until they are read again.
		/// </summary>
		public IEnumerable<Information> GetInformations ()
		{
			if (this.informations == null) {
				this.informations = new List<Information> ();
				Information i1 = new Information ()
				                               {
					Index = "9000", Subindex = "01", Name = "Model Name", Value = "Dummy Inverter"
				};
				Information i2 = new Information ()
				                               {
					Index = "9000", Subindex = "02", Name = "Firmware Number", Value = "1.1x"
				};
				Information i3 = new Information ()
				                               {
					Index = "9000", Subindex = "03", Name = "Serial Number", Value = "00000000"
				};
				Information i4 = new Information ()
				                               {
					Index = "9000", Subindex = "04", Name = "Motor Information", Value = "Motor 1"
				};

				this.informations.Add(i1);
				this.informations.Add(i2);
				this.informations.Add(i3);
				this.informations.Add(i4);

			}
			return this.informations;
		}
	}
}
