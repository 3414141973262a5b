/*
 * Shows eight channel toggles backed by a ChannelViewModel, keeping each toggle's checked state
 * and label in step with the view model and passing clicks on to it. Once OnLoaded has stored the
 * view model, AttachViewModel subscribes sixteen callbacks, two per channel, and replays the
 * current values so the toggles start in the view model's state. State callbacks set IsChecked,
 * text callbacks set Content, and both queue the change on the dispatcher. A click queues a
 * per-channel method that calls the view model and then reads its state back into the toggle
 * directly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace App.Views;

public sealed partial class SwitchPanelView : UserControl
{
    /// <summary>
    /// Set only in OnLoaded, from ServiceLocator.GetAircraftData() when that returns a ChannelViewModel; every handler
    /// below reads it.
    /// </summary>
    private ChannelViewModel viewModel;

    public SwitchPanelView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// A result from ServiceLocator.GetAircraftData() that is not a ChannelViewModel attaches nothing.
    /// Attachment is queued on the dispatcher rather than run inline, so it runs after this handler
    /// returns.
    /// </summary>
    private async void OnLoaded(object n, RoutedEventArgs p)
    {
        ChannelViewModel value = ServiceLocator.GetAircraftData() as ChannelViewModel;
        if (value != null)
        {
            viewModel = value;
        }
        else
        {
            return;
        }
        Dispatcher.InvokeAsync(AttachViewModel);
    }

    /// <summary>
    /// Each of the eight state handlers checks its toggle only when the value equals the string
    /// from StringLookup.elq(1164365845), and any other value unchecks it. Dispatcher.InvokeAsync
    /// runs the update on the control's own dispatcher thread, whichever thread raised the
    /// callback.
    /// </summary>
    private void OnChannel1StateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle1.IsChecked = p.Value == StringLookup.elq(1164365845);
        });
    }

    /// <summary>
    /// Each text handler puts the value into its toggle's Content unchanged, so the label shows
    /// whatever the view model sends.
    /// </summary>
    private void OnChannel1TextChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle1.Content = p.Value;
        });
    }

    private void OnChannel2StateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle2.IsChecked = p.Value == StringLookup.elq(1164365845);
        });
    }

    private void OnChannel2TextChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle2.Content = p.Value;
        });
    }

    private void OnChannel3StateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle3.IsChecked = p.Value == StringLookup.elq(1164365845);
        });
    }

    private void OnChannel3TextChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle3.Content = p.Value;
        });
    }

    private void OnChannel4StateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle4.IsChecked = p.Value == StringLookup.elq(1164365845);
        });
    }

    private void OnChannel4TextChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle4.Content = p.Value;
        });
    }

    private void OnChannel5StateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle5.IsChecked = p.Value == StringLookup.elq(1164365845);
        });
    }

    private void OnChannel5TextChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle5.Content = p.Value;
        });
    }

    private void OnChannel6StateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle6.IsChecked = p.Value == StringLookup.elq(1164365845);
        });
    }

    private void OnChannel6TextChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle6.Content = p.Value;
        });
    }

    private void OnChannel7StateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle7.IsChecked = p.Value == StringLookup.elq(1164365845);
        });
    }

    private void OnChannel7TextChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle7.Content = p.Value;
        });
    }

    /// <summary>
    /// Channel 8 gets its state through jfx and its label through jgi.
    /// </summary>
    private void OnChannel8StateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle8.IsChecked = p.Value == StringLookup.elq(1164365845);
        });
    }

    private void OnChannel8TextChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            ChannelToggle8.Content = p.Value;
        });
    }

    /// <summary>
    /// Click handlers do no work of their own; each queues the matching ToggleChannel method, which
    /// runs after the click event has finished.
    /// </summary>
    private void OnChannel1Click(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(ToggleChannel1);
    }

    private void OnChannel2Click(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(ToggleChannel2);
    }

    private void OnChannel3Click(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(ToggleChannel3);
    }

    private void OnChannel4Click(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(ToggleChannel4);
    }

    private void OnChannel5Click(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(ToggleChannel5);
    }

    private void OnChannel6Click(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(ToggleChannel6);
    }

    private void OnChannel7Click(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(ToggleChannel7);
    }

    private void OnChannel8Click(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(ToggleChannel8);
    }

    /// <summary>
    /// Member names follow a per-channel pattern. For channel 1 the state callback is jfq with
    /// value ycb, the text callback is jgb with value ycm, and the click calls yzf. For channel 2
    /// each letter steps on (jfr, ycc, jgc, ycn, yzg), and so on up to channel 8 (jfx, yci, jgi,
    /// yct, yzm). The order is all removals, then all additions, then the replay.
    /// </summary>
    private void AttachViewModel()
    {
        // Every handler is removed before any is added, so a repeated load against the same view
        // model does not subscribe this view twice; removing a handler that was never added has no
        // effect.
        viewModel.jfq -= OnChannel1StateChanged;
        viewModel.jgb -= OnChannel1TextChanged;
        viewModel.jfr -= OnChannel2StateChanged;
        viewModel.jgc -= OnChannel2TextChanged;
        viewModel.jfs -= OnChannel3StateChanged;
        viewModel.jgd -= OnChannel3TextChanged;
        viewModel.jft -= OnChannel4StateChanged;
        viewModel.jge -= OnChannel4TextChanged;
        viewModel.jfu -= OnChannel5StateChanged;
        viewModel.jgf -= OnChannel5TextChanged;
        viewModel.jfv -= OnChannel6StateChanged;
        viewModel.jgg -= OnChannel6TextChanged;
        viewModel.jfw -= OnChannel7StateChanged;
        viewModel.jgh -= OnChannel7TextChanged;
        viewModel.jfx -= OnChannel8StateChanged;
        viewModel.jgi -= OnChannel8TextChanged;
        viewModel.jfq += OnChannel1StateChanged;
        viewModel.jgb += OnChannel1TextChanged;
        viewModel.jfr += OnChannel2StateChanged;
        viewModel.jgc += OnChannel2TextChanged;
        viewModel.jfs += OnChannel3StateChanged;
        viewModel.jgd += OnChannel3TextChanged;
        viewModel.jft += OnChannel4StateChanged;
        viewModel.jge += OnChannel4TextChanged;
        viewModel.jfu += OnChannel5StateChanged;
        viewModel.jgf += OnChannel5TextChanged;
        viewModel.jfv += OnChannel6StateChanged;
        viewModel.jgg += OnChannel6TextChanged;
        viewModel.jfw += OnChannel7StateChanged;
        viewModel.jgh += OnChannel7TextChanged;
        viewModel.jfx += OnChannel8StateChanged;
        viewModel.jgi += OnChannel8TextChanged;
        // The current values go through the callbacks right after subscribing, so toggles and
        // labels match the view model without waiting for a change. These calls reach every
        // subscriber of each callback, not only this view, and the handlers still queue their
        // updates rather than applying them here.
        viewModel.jfq?.Invoke(this, new SelectionEventArgs(viewModel.ycb));
        viewModel.jgb?.Invoke(this, new SelectionEventArgs(viewModel.ycm));
        viewModel.jfr?.Invoke(this, new SelectionEventArgs(viewModel.ycc));
        viewModel.jgc?.Invoke(this, new SelectionEventArgs(viewModel.ycn));
        viewModel.jfs?.Invoke(this, new SelectionEventArgs(viewModel.ycd));
        viewModel.jgd?.Invoke(this, new SelectionEventArgs(viewModel.yco));
        viewModel.jft?.Invoke(this, new SelectionEventArgs(viewModel.yce));
        viewModel.jge?.Invoke(this, new SelectionEventArgs(viewModel.ycp));
        viewModel.jfu?.Invoke(this, new SelectionEventArgs(viewModel.ycf));
        viewModel.jgf?.Invoke(this, new SelectionEventArgs(viewModel.ycq));
        viewModel.jfv?.Invoke(this, new SelectionEventArgs(viewModel.ycg));
        viewModel.jgg?.Invoke(this, new SelectionEventArgs(viewModel.ycr));
        viewModel.jfw?.Invoke(this, new SelectionEventArgs(viewModel.ych));
        viewModel.jgh?.Invoke(this, new SelectionEventArgs(viewModel.ycs));
        viewModel.jfx?.Invoke(this, new SelectionEventArgs(viewModel.yci));
        viewModel.jgi?.Invoke(this, new SelectionEventArgs(viewModel.yct));
    }

    /// <summary>
    /// The view-model call runs first and the toggle is then set from ycb, overwriting whatever
    /// checked value the click itself left. The state callback may later set the same value again
    /// through its queued update.
    /// </summary>
    private void ToggleChannel1()
    {
        viewModel.yzf();
        // This uses the same lookup string as the state handlers, so a direct read and a callback
        // agree on what counts as checked.
        ChannelToggle1.IsChecked = viewModel.ycb.Value == StringLookup.elq(1164365845);
    }

    private void ToggleChannel2()
    {
        viewModel.yzg();
        ChannelToggle2.IsChecked = viewModel.ycc.Value == StringLookup.elq(1164365845);
    }

    private void ToggleChannel3()
    {
        viewModel.yzh();
        ChannelToggle3.IsChecked = viewModel.ycd.Value == StringLookup.elq(1164365845);
    }

    private void ToggleChannel4()
    {
        viewModel.yzi();
        ChannelToggle4.IsChecked = viewModel.yce.Value == StringLookup.elq(1164365845);
    }

    private void ToggleChannel5()
    {
        viewModel.yzj();
        ChannelToggle5.IsChecked = viewModel.ycf.Value == StringLookup.elq(1164365845);
    }

    private void ToggleChannel6()
    {
        viewModel.yzk();
        ChannelToggle6.IsChecked = viewModel.ycg.Value == StringLookup.elq(1164365845);
    }

    private void ToggleChannel7()
    {
        viewModel.yzl();
        ChannelToggle7.IsChecked = viewModel.ych.Value == StringLookup.elq(1164365845);
    }

    private void ToggleChannel8()
    {
        viewModel.yzm();
        ChannelToggle8.IsChecked = viewModel.yci.Value == StringLookup.elq(1164365845);
    }
}
