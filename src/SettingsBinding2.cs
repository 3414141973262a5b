using System.Windows.Data;

namespace App.Views;

/// <summary>
/// Handles centralized access to <see cref="T:obvanex.Properties.Settings" />.
/// </summary>
public sealed class SettingsBinding2 : Binding
{
	/// <summary>
	/// Initializes a new instance of the <see cref="SettingsBinding2" /> class.
	/// </summary>
	public SettingsBinding2()
	{
		Initialize();
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="SettingsBinding2" /> class with
	/// the specified path.
	/// </summary>
	/// <param name="path">
	/// The path of the binding.
	/// </param>
	public SettingsBinding2(string path)
		: base(path)
	{
		Initialize();
	}

	private void Initialize()
	{
		// Both constructors share this, so every instance binds to the same settings object and
		// writes edits back.
		Source = obvanex.Properties.Settings.Default;
		Mode = BindingMode.TwoWay;
	}
}
