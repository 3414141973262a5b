/*
 * Builds a five-tab panel host whose tab content is created after the Loaded event and whose tabs
 * can be chosen by Ctrl+1 to Ctrl+5. The Loaded handler first runs FirstTimeLoad on the thread
 * pool. That method only queues view construction on the dispatcher. The handler then queues
 * FirstTimeLoad2 at ContextIdle priority, so the title is written after the views are placed. Each
 * Executed handler writes one fixed index from 0 to 4 into PanelTabs.SelectedIndex.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using App.Views;

namespace obvanex.UI.Airplanes.PMDG777;

/// <summary>
/// PMDG 777 MCP User Control.
/// </summary>
public sealed partial class MCPUserControl : UserControl
{
    /// <summary>
    /// The gesture digit is one higher than the tab index set by the handler at the same position
    /// below; for example, Ctrl+1 pairs with index 0.
    /// </summary>
    public static readonly RoutedUICommand SelectLastTabCommand = new("AP NAV", "AP NAV", typeof(MCPUserControl),
        [new KeyGesture(Key.D1, ModifierKeys.Control)]);

    public static readonly RoutedUICommand SelectFirstTabCommand = new("AP APP", "AP APP", typeof(MCPUserControl),
        [new KeyGesture(Key.D2, ModifierKeys.Control)]);

    public static readonly RoutedUICommand SelectPreviousTabCommand = new("AP Heading", "AP Heading", typeof(MCPUserControl),
        [new KeyGesture(Key.D3, ModifierKeys.Control)]);

    public static readonly RoutedUICommand SelectTabUpCommand = new("AP VS", "AP VS", typeof(MCPUserControl),
        [new KeyGesture(Key.D4, ModifierKeys.Control)]);

    public static readonly RoutedUICommand
        SelectNextTabCommand = new("AP VNAV", "AP VNAV", typeof(MCPUserControl), [new KeyGesture(Key.D5, ModifierKeys.Control)]);


    public MCPUserControl()
    {
        InitializeComponent();
    }

    private async void MCPUserControl_OnLoaded(object sender, RoutedEventArgs e)
    {
        // The await finishes when the dispatcher post is queued, not when the five views have been
        // constructed.
        await Task.Run(FirstTimeLoad);
        // This call is not awaited. Its lower ContextIdle priority makes it run after the
        // Normal-priority view creation that is already queued.
        Dispatcher.InvokeAsync(FirstTimeLoad2, System.Windows.Threading.DispatcherPriority.ContextIdle);
    }

    private void ApNav_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // Selecting by index needs PanelTabs to hold at least five tabs for all handlers to reach
        // a tab.
        PanelTabs.SelectedIndex = 0;
    }
    
    private void ApApp_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PanelTabs.SelectedIndex = 1;
    }
    
    private void ApHdg_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PanelTabs.SelectedIndex = 2;
    }
    
    private void ApVs_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PanelTabs.SelectedIndex = 3;
    }
    
    private void ApVnav_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        PanelTabs.SelectedIndex = 4;
    }

    private void FirstTimeLoad()
    {
        // Creating WPF elements on a pool thread would tie them to the wrong thread, so the work
        // is marshalled to this control's dispatcher.
        Dispatcher.InvokeAsync((() =>
        {
            ContentOne.Content = new InputPage();
            ContentTwo.Content = new EditorView();
            ContentThree.Content = new EntryInputView();
            ContentFour.Content = new EntryEditorView();
            ContentFive.Content = new MediaPlayerView();
        }));
    }

    private void FirstTimeLoad2() {
        var window = Window.GetWindow(this);
        // The title is only written when a hosting Window exists.
        if (window is not null)
            window.Title = "PMDG777.MCP.Title.01";
    }
}
