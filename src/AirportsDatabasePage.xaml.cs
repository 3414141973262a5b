/*
 * Settings page for rebuilding the FSUIPC airports database. When the page loads, the rebuild
 * button is enabled or disabled depending on whether an FSUIPC connection is open, and the two
 * folder text boxes are filled from the saved settings. The browse handlers only edit those text
 * boxes. The rebuild handler reads the box that matches the running simulator, hands that folder
 * and the launcher's database folder to FSUIPC, rebuilds, and reloads the launcher's copy of the
 * database.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FSUIPC;
using WinForms = System.Windows.Forms;

namespace App.Views;

public partial class AirportsDatabasePage : UserControl
{
	private bool isLegacyFsuipc;

	private bool isFsuipc7;

	/// <summary>
	/// Folder chosen during the last rebuild. It stays empty when the launcher reports neither P3D
	/// nor MSFS.
	/// </summary>
	private string makeRunwaysFolder;

	public AirportsDatabasePage()
	{
		InitializeComponent();
	}

	private void OnP3dBrowseClick(object sender, RoutedEventArgs e)
	{
		WinForms.FolderBrowserDialog folderBrowserDialog = new WinForms.FolderBrowserDialog();
		// Starting the dialog at the current text lets the user adjust the existing path instead
		// of browsing from scratch.
		folderBrowserDialog.SelectedPath = P3dPathTextBox.Text;
		if (folderBrowserDialog.ShowDialog() == WinForms.DialogResult.OK)
		{
			// Cancelling the dialog leaves the text box unchanged.
			P3dPathTextBox.Text = folderBrowserDialog.SelectedPath;
		}
	}

	private void OnMsfsBrowseClick(object sender, RoutedEventArgs e)
	{
		WinForms.FolderBrowserDialog folderBrowserDialog = new WinForms.FolderBrowserDialog();
		folderBrowserDialog.SelectedPath = MsfsPathTextBox.Text;
		if (folderBrowserDialog.ShowDialog() == WinForms.DialogResult.OK)
		{
			MsfsPathTextBox.Text = folderBrowserDialog.SelectedPath;
		}
	}

	private async void OnRebuildClick(object sender, RoutedEventArgs e)
	{
		// Resetting the folder first means a stale value from a previous click never carries over
		// when neither simulator is detected.
		makeRunwaysFolder = string.Empty;
		if (FSUIPCConnection.AirportsDatabase.IsLoaded)
		{
			// The loaded database is cleared before the rebuild, so it stays empty if the rebuild
			// later fails.
			FSUIPCConnection.AirportsDatabase.Clear();
		}
		try
		{
			if (LauncherApp.IsP3D())
			{
				makeRunwaysFolder = P3dPathTextBox.Text;
			}
			else if (LauncherApp.IsMsfs())
			{
				makeRunwaysFolder = MsfsPathTextBox.Text;
			}
			FSUIPCConnection.AirportsDatabase.MakeRunwaysFolder = makeRunwaysFolder;
			FSUIPCConnection.AirportsDatabase.DatabaseFolder = LauncherApp.GetDatabaseFolder();
			// Without the MakeRunways output files in the chosen folder there is nothing to
			// rebuild from, so the user gets a message instead.
			if (FSUIPCConnection.AirportsDatabase.MakeRunwaysFilesExist)
			{
				await FSUIPCConnection.AirportsDatabase.RebuildDatabaseAsync();
				// Runs only after the awaited rebuild completes, so the launcher reloads the
				// freshly written files.
				LauncherApp.ReloadAirportsDatabase();
				MessageBox.Show(StringLookup.elq(1164217421) + FSUIPCConnection.AirportsDatabase.DatabaseFolder);
			}
			else
			{
				MessageBox.Show(StringLookup.elq(1164217456));
			}
		}
		catch (Exception)
		{
			// Any failure ends here. Because the handler is async void, an exception that escaped
			// this block would reach the dispatcher unhandled.
			MessageBox.Show(StringLookup.elq(1164218308));
		}
	}

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (FSUIPCConnection.IsOpen)
		{
			// The two branches cover every major version between them, so an open connection
			// always enables the button. The label is the only thing that differs.
			if (FSUIPCConnection.FSUIPCVersion.Major <= 6)
			{
				isLegacyFsuipc = true;
				RebuildButton.Content = StringLookup.elq(1164218266);
				RebuildButton.IsEnabled = true;
			}
			else if (FSUIPCConnection.FSUIPCVersion.Major >= 7)
			{
				isFsuipc7 = true;
				RebuildButton.Content = StringLookup.elq(1164218292);
				RebuildButton.IsEnabled = true;
			}
		}
		else
		{
			RebuildButton.Content = StringLookup.elq(1164218193);
			// With no connection the button is disabled, so a rebuild can only start while FSUIPC
			// is open.
			RebuildButton.IsEnabled = false;
		}
		// A blank or whitespace-only setting shows a StringLookup text instead of the stored path.
		if (obvanex.Properties.Settings.Default.P3DAirportsDatabasePath == string.Empty || string.IsNullOrWhiteSpace(obvanex.Properties.Settings.Default.P3DAirportsDatabasePath))
		{
			P3dPathTextBox.Text = StringLookup.elq(1164218213);
		}
		else
		{
			P3dPathTextBox.Text = obvanex.Properties.Settings.Default.P3DAirportsDatabasePath;
		}
		if (obvanex.Properties.Settings.Default.MSFSAirportsDatabasePath == string.Empty || string.IsNullOrWhiteSpace(obvanex.Properties.Settings.Default.MSFSAirportsDatabasePath))
		{
			MsfsPathTextBox.Text = StringLookup.elq(1164218213);
		}
		else
		{
			MsfsPathTextBox.Text = obvanex.Properties.Settings.Default.MSFSAirportsDatabasePath;
		}
	}
}
