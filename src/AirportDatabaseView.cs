/*
 * Shows figures and status for the FSUIPC airports database and lets the user re-check or rebuild
 * it. The constructor fills the boxes at once from AirportLabels and
 * FSUIPCConnection.AirportsDatabase, and defers window-level work to OnViewReady. A reload
 * disables the host menu and both buttons while AirportLabels.ReloadAsync runs. During the reload,
 * status text and elapsed time flow back through two Progress callbacks, and afterwards the totals
 * and up-to-date text are read again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using FSUIPC;

namespace App.Views;

public sealed partial class AirportDatabaseView : UserControl
{
    private Menu mainMenu;

    public AirportDatabaseView()
    {
        InitializeComponent();
        CheckStatusButton.Click += CheckStatusButton_Click;
        FirstValueBox.Text = AirportLabels.GetPrimaryTotal().ToString();
        SecondValueBox.Text = AirportLabels.GetSecondaryTotal().ToString();
        DatabaseStatusBox.Text = (FSUIPCConnection.AirportsDatabase.DatabaseUpToDate ? StringLookup.elq(1164333324) : StringLookup.elq(1164333440));
        LoadStatusBox.Text = (FSUIPCConnection.AirportsDatabase.IsLoaded ? StringLookup.elq(1164200980) : StringLookup.elq(1164201071));
        // ContextIdle queues OnViewReady behind layout and rendering work, so it runs only once
        // the control can be inside a window; calling Window.GetWindow here in the constructor
        // would find no parent yet.
        base.Dispatcher.BeginInvoke(new Action(OnViewReady), DispatcherPriority.ContextIdle);
    }

    private async void ReloadButton_Click(object sender, RoutedEventArgs e)
    {
        Window window = Window.GetWindow(this);
        if (window != null)
        {
            // The menu is looked up by name on each click; if there is no window or no matching
            // Menu, mainMenu stays as it was and the null-conditional lines skip it.
            mainMenu = window.FindName(StringLookup.elq(1164201054)) as Menu;
        }
        // Disabling the menu and both buttons stops a second reload or a status check from
        // starting while the awaited reload is still running.
        mainMenu?.IsEnabled = false;
        CheckStatusButton.IsEnabled = false;
        ReloadButton.IsEnabled = false;
        LoadStatusBox.Focus();
        // Progress<T> captures the UI synchronization context when it is built here, so
        // ReportLoadStatus and ReportElapsed run on the UI thread even if ReloadAsync reports from
        // elsewhere.
        Progress<string> progress = new Progress<string>(ReportLoadStatus);
        Progress<TimeSpan> progress2 = new Progress<TimeSpan>(ReportElapsed);
        await AirportLabels.ReloadAsync(progress, progress2);
        FirstValueBox.Text = AirportLabels.GetPrimaryTotal().ToString();
        SecondValueBox.Text = AirportLabels.GetSecondaryTotal().ToString();
        // The up-to-date flag is read again because a reload can change it; LoadStatusBox is left
        // to the last progress report.
        DatabaseStatusBox.Text = (FSUIPCConnection.AirportsDatabase.DatabaseUpToDate ? StringLookup.elq(1164333324) : StringLookup.elq(1164333440));
        mainMenu?.IsEnabled = true;
        CheckStatusButton.IsEnabled = true;
        ReloadButton.IsEnabled = true;
    }

    private void CheckStatusButton_Click(object sender, RoutedEventArgs e)
    {
        // CheckStatus runs before DatabaseUpToDate is read, so the box shows the refreshed result
        // rather than the value from construction.
        FSUIPCConnection.AirportsDatabase.CheckStatus();
        DatabaseStatusBox.Text = (FSUIPCConnection.AirportsDatabase.DatabaseUpToDate ? StringLookup.elq(1164333324) : StringLookup.elq(1164333440));
        DatabaseStatusBox.Focus();
    }

    private void OnViewReady()
    {
        Window window = Window.GetWindow(this);
        if (window != null)
        {
            window.Title = StringLookup.elq(1164332100);
        }
        FirstValueBox.Focus();
    }

    private void ReportLoadStatus(string status)
    {
        LoadStatusBox.Text = status;
    }

    private void ReportElapsed(TimeSpan elapsed)
    {
        // The elapsed time is formatted with a looked-up format string instead of the TimeSpan
        // default.
        ElapsedBox.Text = elapsed.ToString(StringLookup.elq(1164201975));
    }
}
