using System;
using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace App.Views
{
	/// <summary>
	/// Prepares the program's data folder and its log there, before the shell connects to the
	/// simulator; disposing it writes out what is logged so far.
	/// </summary>
	public sealed class SimBootstrapper : IDisposable
	{
		public void Run()
		{
			Directory.CreateDirectory(GridSortOptions.DataDirectory);
			LoggingConfiguration configuration = new LoggingConfiguration();
			FileTarget log = new FileTarget(nameof(log)) { FileName = Path.Combine(GridSortOptions.DataDirectory, "obvanex.log") };
			configuration.AddRule(LogLevel.Info, LogLevel.Fatal, log);
			LogManager.Configuration = configuration;
		}

		public void Dispose()
		{
			LogManager.Flush();
		}
	}
}
