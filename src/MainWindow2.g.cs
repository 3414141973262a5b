#pragma warning disable CS1591

namespace App.Views {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    
    
    /// <summary>
    /// MainWindow2
    /// </summary>
    public sealed partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        private bool isFiltered;
        
        private readonly System.Collections.Generic.List<System.Windows.Controls.TreeViewItem> allItems;
        
        public static readonly System.Windows.Input.RoutedUICommand ShowMenuCommand;
        
        public static readonly System.Windows.Input.RoutedUICommand FocusSearchCommand;
        
        public static readonly System.Windows.Input.RoutedUICommand FocusTreeCommand;
        
        public static readonly System.Windows.Input.RoutedUICommand RefreshCommand;
        
        private string treeStateName = StringLookup.elq(1164326522);
        
        private TreeHelper treeHelper = new TreeHelper();
        
        private readonly System.Collections.Generic.Dictionary<string, PageDescriptor> pages = new System.Collections.Generic.Dictionary<string, PageDescriptor>();
        
        public MainWindow2() {
            InitializeComponent();
            DavyKager.Tolk.Load();
            RegisterPages();
            allItems = treeHelper.ypa(navigationTree);
            treeHelper.eaa(navigationTree, treeStateName);
            navigationTree.Focus();
            treeHelper.dzz(navigationTree);
        }
        
        static MainWindow2() {
            ShowMenuCommand = new RoutedUICommand(StringLookup.elq(1164326422), StringLookup.elq(1164326447), typeof(MainWindow2),
                new InputGestureCollection { new KeyGesture(Key.F2, ModifierKeys.None) });
            FocusSearchCommand = new RoutedUICommand(StringLookup.elq(1164323272), StringLookup.elq(1164323296), typeof(MainWindow2),
                new InputGestureCollection { new KeyGesture(Key.F3, ModifierKeys.None) });
            FocusTreeCommand = new RoutedUICommand(StringLookup.elq(1164323203), StringLookup.elq(1164323203), typeof(MainWindow2),
                new InputGestureCollection { new KeyGesture(Key.F4, ModifierKeys.None) });
            RefreshCommand = new RoutedUICommand(StringLookup.elq(1164323228), StringLookup.elq(1164323252), typeof(MainWindow2),
                new InputGestureCollection { new KeyGesture(Key.F5, ModifierKeys.None) });
        }
        
        private void RegisterPages() {
            PageDescriptor page;
            
            string key = StringLookup.elq(1164323164);
            page = new PageDescriptor();
            page.hvs(new SettingsPanel4());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164323176), StringLookup.elq(1164323186), StringLookup.elq(1164323074), StringLookup.elq(1164349265), StringLookup.elq(1164323087), StringLookup.elq(1164373190), StringLookup.elq(1164323099), StringLookup.elq(1164357327), StringLookup.elq(1164339805), StringLookup.elq(1164323112) });
            pages[key] = page;
            
            key = StringLookup.elq(1164323122);
            page = new PageDescriptor();
            page.hvs(new AutopilotModePanel());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164323013), StringLookup.elq(1164323022), StringLookup.elq(1164323037), StringLookup.elq(1164323050) });
            pages[key] = page;
            
            key = StringLookup.elq(1164323064);
            page = new PageDescriptor();
            page.hvs(new SettingsView());
            page.hvs(new string[] { StringLookup.elq(1164322946), StringLookup.elq(1164322965), StringLookup.elq(1164322979), StringLookup.elq(1164349265), StringLookup.elq(1164322991) });
            pages[key] = page;
            
            key = StringLookup.elq(1164323007);
            page = new PageDescriptor();
            page.hvs(new ConfirmationView());
            page.hvs(new string[] { StringLookup.elq(1164323007), StringLookup.elq(1164322889), StringLookup.elq(1164322899), StringLookup.elq(1164322918), StringLookup.elq(1164322940), StringLookup.elq(1164372640) });
            pages[key] = page;
            
            key = StringLookup.elq(1164322832);
            page = new PageDescriptor();
            page.hvs(new PayloadPanel());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164323022), StringLookup.elq(1164322845), StringLookup.elq(1164322832) });
            pages[key] = page;
            
            key = StringLookup.elq(1164322862);
            page = new PageDescriptor();
            page.hvs(new StatusPanel());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164322877), StringLookup.elq(1164323789), StringLookup.elq(1164322862), StringLookup.elq(1164323798) });
            pages[key] = page;
            
            key = StringLookup.elq(1164323810);
            page = new PageDescriptor();
            page.hvs(new CopyView());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164323823), StringLookup.elq(1164323713), StringLookup.elq(1164323722) });
            pages[key] = page;
            
            key = StringLookup.elq(1164323739);
            page = new PageDescriptor();
            page.hvs(new ApplyPanel());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164339942), StringLookup.elq(1164323756), StringLookup.elq(1164323773) });
            pages[key] = page;
            
            key = StringLookup.elq(1164322965);
            page = new PageDescriptor();
            page.hvs(new SettingsPanel3());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164322965), StringLookup.elq(1164323654), StringLookup.elq(1164323672), StringLookup.elq(1164323689), StringLookup.elq(1164323585), StringLookup.elq(1164319258), StringLookup.elq(1164319271), StringLookup.elq(1164319399), StringLookup.elq(1164323611), StringLookup.elq(1164323622), StringLookup.elq(1164364805), StringLookup.elq(1164323641), StringLookup.elq(1164323524), StringLookup.elq(1164323540), StringLookup.elq(1164323556), StringLookup.elq(1164323574) });
            pages[key] = page;
            
            key = StringLookup.elq(1164323467);
            page = new PageDescriptor();
            page.hvs(new HotkeySettingsPage());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164323486), StringLookup.elq(1164323508), StringLookup.elq(1164323394), StringLookup.elq(1164323409), StringLookup.elq(1164335456), StringLookup.elq(1164323422), StringLookup.elq(1164323435), StringLookup.elq(1164323099), StringLookup.elq(1164323454), StringLookup.elq(1164323339), StringLookup.elq(1164323354) });
            pages[key] = page;
            
            key = StringLookup.elq(1164323369);
            page = new PageDescriptor();
            page.hvs(new SectionPage11());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164323369), StringLookup.elq(1164317442), StringLookup.elq(1164317388), StringLookup.elq(1164323388) });
            pages[key] = page;
            
            key = StringLookup.elq(1164324310);
            page = new PageDescriptor();
            page.hvs(new OptionsPanel2());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164324329), StringLookup.elq(1164324347), StringLookup.elq(1164324237), StringLookup.elq(1164324246) });
            pages[key] = page;
            
            key = StringLookup.elq(1164324259);
            page = new PageDescriptor();
            page.hvs(new ConfigPanel());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164324273), StringLookup.elq(1164324286), StringLookup.elq(1164312778), StringLookup.elq(1164324176), StringLookup.elq(1164324196), StringLookup.elq(1164324218) });
            pages[key] = page;
            
            key = StringLookup.elq(1164324107);
            page = new PageDescriptor();
            page.hvs(new SettingsPage());
            page.hvs(new string[] { StringLookup.elq(1164357576), StringLookup.elq(1164324107), StringLookup.elq(1164324116), StringLookup.elq(1164324145), StringLookup.elq(1164324157), StringLookup.elq(1164324057), StringLookup.elq(1164324086), StringLookup.elq(1164323972), StringLookup.elq(1164323987), StringLookup.elq(1164324002), StringLookup.elq(1164324014), StringLookup.elq(1164323773), StringLookup.elq(1164339942) });
            pages[key] = page;
            
            key = StringLookup.elq(1164324030);
            page = new PageDescriptor();
            page.hvs(new SectionPage15());
            page.hvs(new string[] { StringLookup.elq(1164324030), StringLookup.elq(1164323921), StringLookup.elq(1164322965), StringLookup.elq(1164322946) });
            pages[key] = page;
        }
        
        private void NavigationTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
            contentHost.Content = null;
            if (e.NewValue is TreeViewItem item) {
                if (pages.TryGetValue(item.Name, out PageDescriptor page)) {
                    contentHost.Content = page.yto();
                }
                if (!item.HasItems) {
                    expandMenuItem.Visibility = Visibility.Collapsed;
                    collapseMenuItem.Visibility = Visibility.Collapsed;
                    return;
                }
                expandMenuItem.Visibility = Visibility.Visible;
                collapseMenuItem.Visibility = Visibility.Visible;
            }
        }
        
        private void SearchBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Enter) {
                treeHelper.dzz(searchBox.Text, navigationTree, allItems, pages);
                treeHelper.dzz(navigationTree);
                navigationTree.UpdateLayout();
                navigationTree.Focus();
                isFiltered = true;
            }
        }
        
        private void UpButton_Click(object sender, RoutedEventArgs e) {
            treeHelper.eaa(navigationTree, treeStateName);
            searchBox.Clear();
            treeHelper.dzz(navigationTree);
            navigationTree.Focus();
            isFiltered = false;
        }
        
        private void NavigationTree_PreviewKeyDown(object sender, KeyEventArgs e) {
            if ((Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) && e.Key == Key.Up) {
                if (navigationTree.SelectedItem is TreeViewItem item) {
                    if (treeHelper.yoy(navigationTree, item)) {
                        DavyKager.Tolk.Output($"{item.Header}{StringLookup.elq(1164323933)}", false);
                    } else {
                        DavyKager.Tolk.Output($"{StringLookup.elq(1164323948)}{item.Header}{StringLookup.elq(1164366537)}", false);
                    }
                }
            }
            if ((Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) && e.Key == Key.Down) {
                if (navigationTree.SelectedItem is TreeViewItem item) {
                    if (treeHelper.yoz(navigationTree, item)) {
                        DavyKager.Tolk.Output($"{item.Header}{StringLookup.elq(1164323842)}", false);
                        return;
                    }
                    DavyKager.Tolk.Output($"{StringLookup.elq(1164323948)}{item.Header}{StringLookup.elq(1164366537)}", false);
                }
            }
        }
        
        private void ExpandMenuItem_Click(object sender, RoutedEventArgs e) {
            if (navigationTree.SelectedItem is TreeViewItem item && item.Items.Count > 0) {
                treeHelper.dzz(navigationTree, item);
            }
        }
        
        private void CollapseMenuItem_Click(object sender, RoutedEventArgs e) {
            if (navigationTree.SelectedItem is TreeViewItem item && item.HasItems) {
                treeHelper.eaa(navigationTree, item);
            }
        }
        
        private void Window_Closing(object sender, CancelEventArgs e) {
            if (!isFiltered) {
                treeHelper.dzz(navigationTree, treeStateName);
            }
            // The pages store their changes in the settings; closing the window saves them.
            obvanex.Properties.Settings.Default.Save();
        }
        
        private void DownButton_Click(object sender, RoutedEventArgs e) {
            treeHelper.dzz(navigationTree, allItems);
            treeHelper.dzz(navigationTree);
            navigationTree.UpdateLayout();
            navigationTree.Focus();
            isFiltered = false;
        }
        
        private void FocusSearch_Executed(object sender, ExecutedRoutedEventArgs e) {
            Keyboard.Focus(searchBox);
        }
        
        private void FocusTree_Executed(object sender, ExecutedRoutedEventArgs e) {
            Keyboard.Focus(navigationTree);
        }
        
        private void UpButtonCommand_Executed(object sender, ExecutedRoutedEventArgs e) {
            upButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }
        
        private void DownButtonCommand_Executed(object sender, ExecutedRoutedEventArgs e) {
            downButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }
        
        private void SearchMenuItem_Click(object sender, RoutedEventArgs e) {
            treeHelper.dzz(navigationTree, treeStateName);
            DavyKager.Tolk.Output(StringLookup.elq(1164323863), false);
        }
    }
}

#pragma warning restore CS1591
