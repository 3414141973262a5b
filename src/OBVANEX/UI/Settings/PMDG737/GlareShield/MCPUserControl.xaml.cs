using System.Windows;
using System.Windows.Controls;

namespace obvanex.UI.Settings.PMDG737.GlareShield;

/// <summary>
/// PMDG 737 Settings - Glare Shield - MCP User Control
/// </summary>
public sealed partial class MCPUserControl : UserControl
{
    public MCPUserControl()
    {
        // Loads the XAML, which holds only an empty Grid.
        InitializeComponent();
    }
}
