using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

namespace App.Views;

///<summary>
///Interaction logic for Mixer.xaml
///</summary>
public sealed partial class Pmdg737PanelFour : UserControl
{
	private readonly NLog.Logger logger;

	private ActivationModel activationModel;

	public Pmdg737PanelFour()
	{
		logger = NLog.LogManager.GetCurrentClassLogger();
		InitializeComponent();
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (ServiceLocator.GetAircraftData() is ActivationModel model)
		{
			activationModel = model;
		}
		else
		{
			return;
		}
		activationModel.KeyChanged -= OnKeyChanged;
		activationModel.StatusChanged -= OnStatusChanged;
		activationModel.KeyChanged += OnKeyChanged;
		activationModel.StatusChanged += OnStatusChanged;
		activationModel.KeyChanged?.Invoke(this, new FlagChangedEventArgs(activationModel.Key));
		activationModel.StatusChanged?.Invoke(this, new FlagChangedEventArgs(activationModel.Status));
		Dispatcher.InvokeAsync<bool>(FocusKeyTextBox);
	}

	private async void OnKeyChanged(object sender, FlagChangedEventArgs e)
	{
		await Task.Run(delegate
		{
			Dispatcher.Invoke(() =>
			{
				keyTextBox.Text = e.Value;
			});
		});
	}

	private async void OnStatusChanged(object sender, FlagChangedEventArgs e)
	{
		await Task.Run(delegate
		{
			Dispatcher.Invoke(delegate
			{
				if (e.Value == SettingsService.Activation().ActiveStatus().Value)
				{
					activationToggle.IsChecked = true;
				}
				else
				{
					activationToggle.IsChecked = false;
				}
			});
		});
	}

	private async void OnKeyTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
	{
		if (activationModel.Status.Value == StringLookup.elq(1164365835))
		{
			return;
		}
		if (e.Key == Key.Return)
		{
			try
			{
				activationModel.SetKey(keyTextBox.Text);
			}
			catch (ActivationException ex)
			{
				logger.Warn(ex.GetTitle() + ": " + ex.Message);
				keyTextBox.Text = activationModel.Key.Value;
				keyTextBox.SelectAll();
				await Task.Delay(1800);
				Dialogs.ShowNotice(ex.GetTitle() + ": " + ex.Message, false, false);
			}
		}
	}

	private void OnActivationToggleClick(object sender, RoutedEventArgs e)
	{
		activationModel.ToggleActivation();
		activationToggle.IsChecked = activationModel.Status.Value == StringLookup.elq(1164365845);
	}

	private bool FocusKeyTextBox()
	{
		return keyTextBox.Focus();
	}

	private async void OnKeyTextBoxGotFocus(object sender, RoutedEventArgs e)
	{
		Task.Run(QueueSelectKeyText);
	}

	private void QueueSelectKeyText()
	{
		Dispatcher.InvokeAsync(new Action(SelectKeyText));
	}

	private void SelectKeyText()
	{
		if (activationModel.Status.Value == StringLookup.elq(1164365835))
		{
			keyTextBox.SelectAll();
		}
	}
}
