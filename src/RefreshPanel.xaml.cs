/*
 * Refreshes simulator data while the panel is shown: a System.Timers.Timer, started on load and
 * stopped on unload, queues FSUIPCConnection.Process on the UI thread about every 30 milliseconds.
 */
using System;
using System.Timers;
using System.Windows;

namespace App.Views
{
    public sealed partial class RefreshPanel : System.Windows.Controls.UserControl
    {
        private ToolbarViewModel toolbarModel;

        private System.Timers.Timer? refreshTimer;

        public RefreshPanel()
        {
            InitializeComponent();
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // toolbarModel is set only for a ToolbarViewModel; the timer starts either way.
            if (ServiceLocator.GetAircraftData() is ToolbarViewModel model)
            {
                toolbarModel = model;
            }
            // The interval is in milliseconds, and Elapsed fires on a thread-pool thread, which is
            // why OnTimerElapsed hops to the dispatcher.
            refreshTimer = new System.Timers.Timer { Interval = 30d };
            refreshTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
            refreshTimer.Start();
            Window window = Window.GetWindow(this);
            if (!(window is null))
            {
                window.Title = StringLookup.elq(1164356246);
            }
            FirstBox.Focus();
        }

        private async void OnUnloaded(object sender, RoutedEventArgs e)
        {
            refreshTimer!.Stop();
        }

        private async void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // ??= builds the Action once and reuses it on every tick.
            this.Dispatcher.InvokeAsync(ActionCache.CachedAction ??= new Action(ActionCache.Instance.Refresh));
        }

        private sealed partial class ActionCache
        {
            public static Action CachedAction;

            public static readonly ActionCache Instance = new ActionCache();

            /// <summary>
            /// Reads the simulator's offsets again.
            /// </summary>
            public void Refresh()
            {
                FSUIPC.FSUIPCConnection.Process();
            }
        }
    }
}
