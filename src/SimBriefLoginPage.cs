/*
 * Validates a user ID by requesting XML from the saved address, or a default when none is saved,
 * with the ID appended; on success it shows a message and records the ID as valid in settings.
 */
using System;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using obvanex.Properties;
namespace App.Views;

public sealed partial class SimBriefLoginPage : UserControl
{
	public SimBriefLoginPage()
	{
		InitializeComponent();
		InputHelper.Register(userIdTextBox);
	}

	private void OnValidateClick(object sender, RoutedEventArgs e)
	{
		try
		{
			HttpClient client = new HttpClient();
			string address = string.IsNullOrEmpty(Settings.Default.SimBriefAddress) ? StringLookup.elq(1164354480) : Settings.Default.SimBriefAddress;
			// The parsed document is discarded because parsing only tests validity: any request or
			// XML failure throws into the catch block.
			XDocument.Parse(client.GetStringAsync(address + userIdTextBox.Text).Result);
			MessageBox.Show(StringLookup.elq(1164217966));
			Settings.Default.IsSimBriefUserIDValid = true;
		}
		catch (Exception)
		{
			userIdTextBox.Text = StringLookup.elq(1164217872);
			userIdTextBox.Focus();
		}
	}
}
