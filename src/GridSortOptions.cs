using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace App.Views
{
	/// <summary>
	/// The saved column layout of one of the program's grids, and the program's directories and version facts.
	/// </summary>
	public sealed class GridSortOptions
	{
		/// <summary>
		/// The program's data folder under the user's LocalApplicationData, as MainWindow4 opens it.
		/// </summary>
		internal static readonly string DataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringLookup.elq(1164329463));

		private readonly string path;

		private GridSortOptions(string name)
		{
			path = Path.Combine(DataDirectory, name + ".layout");
		}

		/// <summary>
		/// The gates grid (GateListControl).
		/// </summary>
		public static GridSortOptions eqa() => new GridSortOptions("gates");

		/// <summary>
		/// The runways grid (RunwayView).
		/// </summary>
		public static GridSortOptions Load() => new GridSortOptions("runways");

		public static GridSortOptions ForFirstGrid() => new GridSortOptions("first");

		public static GridSortOptions ForSecondGrid() => new GridSortOptions("second");

		internal string[] ReadLines()
		{
			return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
		}

		internal void WriteLines(IEnumerable<string> lines)
		{
			Directory.CreateDirectory(DataDirectory);
			File.WriteAllLines(path, lines);
		}

		/// <summary>
		/// The folder the program runs from.
		/// </summary>
		public static string GetDirectory() => AppContext.BaseDirectory;

		private static Assembly Program => typeof(GridSortOptions).Assembly;

		/// <summary>
		/// Program name.
		/// </summary>
		public static string yqa() => Program.GetName().Name;

		/// <summary>
		/// Program version.
		/// </summary>
		public static Version eps() => Program.GetName().Version;

		/// <summary>
		/// Build time of the program file.
		/// </summary>
		public static DateTime yqb() => File.GetLastWriteTime(Program.Location);

		public static string yqc() => RuntimeInformation.OSDescription;

		public static string yqd() => RuntimeInformation.FrameworkDescription;

		public static Architecture ept() => RuntimeInformation.ProcessArchitecture;

		public static string epu() => DataDirectory;

		public static string epv() => CultureInfo.CurrentUICulture.Name;

		/// <summary>
		/// The loaded assemblies by name, with their versions.
		/// </summary>
		public static IDictionary<string, Version> epr()
		{
			SortedDictionary<string, Version> assemblies = new SortedDictionary<string, Version>();
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				AssemblyName name = assembly.GetName();
				assemblies[name.Name] = name.Version;
			}
			return assemblies;
		}
	}
}
