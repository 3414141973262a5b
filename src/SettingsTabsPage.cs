/*
 * Binds four text boxes to four string values of the flight data from
 * ServiceLocator.GetAircraftData(). On load it attaches one handler per value event and replays
 * the current values so the boxes start filled. Pressing Return in a box writes its text back
 * through the matching setter. Once loading settles, the first box takes focus and the window gets
 * a title.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace App.Views;

public sealed partial class SettingsTabsPage : UserControl
{
	private FlightData _settings;

	public SettingsTabsPage()
	{
		InitializeComponent();
	}

	/// <summary>
	/// GetAircraftData is called twice, once for the null check and once to fetch the flight data.
	/// With no data, _settings stays null, so the key handlers below do nothing, but focus is still
	/// queued.
	/// </summary>
	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (ServiceLocator.GetAircraftData() != null)
		{
			_settings = ServiceLocator.GetAircraftData().GetFlightData();
			// Detaching before attaching keeps a single subscription if Loaded fires again.
			_settings.nlx -= OnFirstValueChanged;
			_settings.nlz -= OnSecondValueChanged;
			_settings.nly -= OnThirdValueChanged;
			_settings.nma -= OnFourthValueChanged;
			_settings.nlx += OnFirstValueChanged;
			_settings.nlz += OnSecondValueChanged;
			_settings.nly += OnThirdValueChanged;
			_settings.nma += OnFourthValueChanged;
			// The getter overloads supply the current values, and raising each event fills its box
			// through the handler just attached.
			_settings.nlx?.Invoke(this, new gi(_settings.nmf()));
			_settings.nlz?.Invoke(this, new gi(_settings.nmh()));
			_settings.nly?.Invoke(this, new gi(_settings.nmg()));
			_settings.nma?.Invoke(this, new gi(_settings.nmi()));
		}
		// ContextIdle sits below the render and input priorities, so focusing waits until pending
		// layout has run.
		base.Dispatcher.InvokeAsync(FocusFirstField, DispatcherPriority.ContextIdle);
	}

	private void OnFirstValueChanged(object sender, gi e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FirstTextBox.Text = e.Value;
		});
	}

	private void OnSecondValueChanged(object sender, gi e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			SecondTextBox.Text = e.Value;
		});
	}

	private void OnThirdValueChanged(object sender, gi e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			ThirdTextBox.Text = e.Value;
		});
	}

	private void OnFourthValueChanged(object sender, gi e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FourthTextBox.Text = e.Value;
		});
	}

	private void FirstTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Return)
		{
			// Only Return commits the text. Other keys edit the text without touching the data,
			// and the event is not marked handled.
			_settings?.nmf(FirstTextBox.Text);
		}
	}

	private void SecondTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Return)
		{
			_settings?.nmh(SecondTextBox.Text);
		}
	}

	private void ThirdTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Return)
		{
			_settings?.nmg(ThirdTextBox.Text);
		}
	}

	private void FourthTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Return)
		{
			_settings?.nmi(FourthTextBox.Text);
		}
	}

	private void FirstTextBox_GotFocus(object sender, RoutedEventArgs e)
	{
		// Selecting the whole text on focus lets typing replace the old value outright.
		FirstTextBox.SelectAll();
	}

	private void SecondTextBox_GotFocus(object sender, RoutedEventArgs e)
	{
		SecondTextBox.SelectAll();
	}

	private void ThirdTextBox_GotFocus(object sender, RoutedEventArgs e)
	{
		ThirdTextBox.SelectAll();
	}

	private void FourthTextBox_GotFocus(object sender, RoutedEventArgs e)
	{
		FourthTextBox.SelectAll();
	}

	private void FocusFirstField()
	{
		// GetWindow returns null when the page is not hosted in a window, so the title is set only
		// if there is one.
		Window window = Window.GetWindow(this);
		if (window != null)
		{
			window.Title = StringLookup.elq(1164369882);
		}
		FirstTextBox.Focus();
	}
}
