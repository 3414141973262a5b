/*
 * Loads one model's embedded XML into lists of configuration parameters, monitor parameters and
 * alarms. Initialize must run first to set the resource name; each read opens its own stream and
 * parses the whole document on a worker task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Reflection;
using System.Threading.Tasks;
using OBVANEX.Model;

namespace OBVANEX.XML
{
	public class XMLReader
	{
		/// <summary>
		/// Null until Initialize runs, and GetManifestResourceStream throws on a null name.
		/// </summary>
		private string path;

		public void Initialize(string model)
		{
			// The model name selects an embedded resource named "OBVANEX.XML.<model>.xml", so it must
			// match the embedded file name exactly, including case.
			path = "OBVANEX.XML." + model + ".xml";
		}

		public async Task<IEnumerable<Parameter>> ReadParameters()
		{
			List<Parameter> rawData = null;
			var assembly = typeof(XMLReader).GetTypeInfo().Assembly;
			// An unknown model gives a null stream, so XDocument.Load fails rather than returning
			// an empty list.
			var stream = assembly.GetManifestResourceStream(path);

			await Task.Factory.StartNew(() =>
				{
					// A missing attribute or child makes .Value throw, and a non-numeric Min, Max
					// or Default makes Convert.ToInt32 throw.
					var rawParameters = XDocument.Load(stream).Root.Elements("Parameters").Elements("Configuration").Descendants("Parameter")
						.Select(s => new Parameter()
						{
							Index = s.Attribute("Index").Value,
							Subindex = s.Attribute("Subindex").Value,
							Min = Convert.ToInt32(s.Attribute("Min").Value),
							Max = Convert.ToInt32(s.Attribute("Max").Value),
							Default = Convert.ToInt32(s.Attribute("Default").Value),
							Unit = s.Attribute("Unit").Value,
							Name = s.Element("Name").Value,
							Help = s.Element("Help").Value,
							Description = s.Element("Description").Value
						});

					// ToList runs the lazy Select inside the task, so parsing errors surface when
					// the task is awaited.
					rawData = rawParameters.ToList();
				});

			return rawData;
		}

		public async Task<IEnumerable<MonitorParameter>> ReadMonitorParameters()
		{
			List<MonitorParameter> rawData = null;
			var assembly = typeof(XMLReader).GetTypeInfo().Assembly;
			var stream = assembly.GetManifestResourceStream(path);

			await Task.Factory.StartNew(() =>
				{
					// Only the Index, Subindex and Unit attributes are read here; Min, Max and
					// Default are not read.
					var rawParameters = XDocument.Load(stream).Root.Elements("Parameters").Elements("Monitor").Descendants("Parameter")
						.Select(s => new MonitorParameter()
						{
							Index = s.Attribute("Index").Value,
							Subindex = s.Attribute("Subindex").Value,
							Unit = s.Attribute("Unit").Value,
							Name = s.Element("Name").Value,
							Description = s.Element("Description").Value
						});

					rawData = rawParameters.ToList();
				});

			return rawData;
		}

		public async Task<IEnumerable<Alarm>> ReadAlarms()
		{
			List<Alarm> rawData = null;
			var assembly = typeof(XMLReader).GetTypeInfo().Assembly;
			var stream = assembly.GetManifestResourceStream(path);

			await Task.Factory.StartNew(() =>
				{
					// Alarm elements are found at any depth under the root's Alarms elements,
					// outside the Parameters section.
					var alarms = XDocument.Load(stream).Root.Elements("Alarms").Descendants("Alarm")
						.Select(s => new Alarm()
						{
							EventCode = Convert.ToInt32(s.Attribute("EventCode").Value),
							Name = s.Element("Name").Value,
							Details = s.Element("Details").Value
						});

					rawData = alarms.ToList();
				});

			return rawData;
		}

		private Random rnd = new Random();
	}
}
