/*
 * Shows a fresh copy of a given user control inside a window. The constructor keeps the control
 * passed in. On load, the window looks up that control's runtime type in a table of known panel
 * types and puts a new instance of the mapped type into contentHost. The passed instance is used
 * only for its type and is never displayed itself.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class PanelHostWindow : Window
    {
        private UserControl hostedControl;

        public PanelHostWindow(UserControl updateControl)
        {
            InitializeComponent();
            // Kept until Loaded, because the lookup and the instance creation happen there and not
            // in the constructor.
            hostedControl = updateControl;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Each entry maps a type to itself, so the table works as a list of allowed panel
            // types, and it is rebuilt on every Loaded event.
            Dictionary<Type, Type> dictionary = new()
            {
                { typeof(AirportDatabaseView), typeof(AirportDatabaseView) },
                { typeof(AircraftPanelType02), typeof(AircraftPanelType02) },
                { typeof(SettingsTabsPage), typeof(SettingsTabsPage) },
                { typeof(GateListControl), typeof(GateListControl) },
                { typeof(ValuesPanel), typeof(ValuesPanel) },
                { typeof(SortableGridView), typeof(SortableGridView) },
                { typeof(FlightDataPanel), typeof(FlightDataPanel) },
                { typeof(RunwayView), typeof(RunwayView) },
                { typeof(CduScratchpadControl), typeof(CduScratchpadControl) },
                { typeof(CduKeyboardControl), typeof(CduKeyboardControl) },
                { typeof(obvanex.UI.Airplanes.PMDG737.MCPUserControl), typeof(obvanex.UI.Airplanes.PMDG737.MCPUserControl) },
                { typeof(CduPanel), typeof(CduPanel) },
                { typeof(CduKeyboardControl2), typeof(CduKeyboardControl2) },
                { typeof(CduKeyboardPanel), typeof(CduKeyboardPanel) },
                { typeof(WeightDisplayPanel), typeof(WeightDisplayPanel) },
                { typeof(obvanex.UI.Airplanes.PMDG777.MCPUserControl), typeof(obvanex.UI.Airplanes.PMDG777.MCPUserControl) },
                { typeof(ModeSelectorPanel), typeof(ModeSelectorPanel) },
                { typeof(SearchPage), typeof(SearchPage) },
                { typeof(TreeNavigationView), typeof(TreeNavigationView) },
                { typeof(DiagnosticsView), typeof(DiagnosticsView) },
                { typeof(AircraftSettingsView), typeof(AircraftSettingsView) },
                { typeof(ControlPanel), typeof(ControlPanel) },
                { typeof(ListEditorView), typeof(ListEditorView) },
                { typeof(ShortcutEditor), typeof(ShortcutEditor) },
                { typeof(LoginView), typeof(LoginView) }
            };

            // The match is on the exact runtime type, so a subclass of a listed control is not
            // found and the window's content stays unchanged.
            if (dictionary.ContainsKey(hostedControl.GetType()))
            {
                Type dictTyp = dictionary[hostedControl.GetType()];
                // Activator.CreateInstance needs a public parameterless constructor and throws
                // MissingMethodException otherwise, and the new control has none of the passed
                // instance's state.
                contentHost.Content = Activator.CreateInstance(dictTyp);
            }
        }
    }
}
