/*
 * A user control that lists shortcut bindings from ShortcutService.zhd() in a grid and lets the
 * user reassign one by pressing Enter on a selected row. The Enter handler opens a
 * KeyCaptureDialog and runs the captured string through IsValidShortcut before writing it into the
 * row. Validation and editing share the bound list and the editingShortcut field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using NAudio.CoreAudioApi;

namespace App.Views
{
    /// <summary>
    /// setup_additional_keys.xaml 的交互逻辑
    /// </summary>
    public sealed partial class ShortcutEditor : UserControl
    {
        /// <summary>
        /// Bound as the grid's ItemsSource, so rows are edited in place and conflict checks scan
        /// this same list.
        /// </summary>
        private List<ShortcutBinding> shortcuts;
        private ShortcutBinding editingShortcut;

        public ShortcutEditor()
        {
            InitializeComponent();
            shortcuts = ShortcutService.zhd();
            ShortcutGrid.ItemsSource = shortcuts;
        }

        private void ShortcutGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ShortcutBinding shortcut = ShortcutGrid.SelectedItem as ShortcutBinding;
                if (shortcut != null)
                {
                    // Marking the key handled in the preview stage stops the grid's own Enter
                    // handling, such as moving to the next row.
                    e.Handled = true;

                    // 显示按键记录对话框
                    editingShortcut = shortcut;
                    KeyCaptureDialog dialog = new KeyCaptureDialog();
                    if (dialog.ShowDialog() == true)
                    {
                        string newKeys = dialog.GetShortcut();
                        if (IsValidShortcut(newKeys))
                        {
                            editingShortcut.Keys = newKeys;
                            // The binding object is changed in place, so the grid is refreshed to
                            // redraw its rows.
                            ShortcutGrid.Items.Refresh();
                        }
                        else
                        {
                            MessageBox.Show("无效的快捷键组合！请确保：1. 至少包含一个修饰键 2. 不与其他快捷键冲突");
                        }
                    }
                }
            }
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // The grid is refreshed after ShortcutService.mez() so rows show any changed Keys
            // values.
            ShortcutService.mez();
            ShortcutGrid.Items.Refresh();
            MessageBox.Show("当前全局快捷键配置已经恢复为默认设置！");
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // InvokeAsync queues InitFocus behind pending dispatcher work, so it runs after
            // loading has finished.
            await Dispatcher.InvokeAsync(InitFocus);
        }

        private bool IsValidShortcut(string keys)
        {
            // 检查快捷键格式是否有效
            if (string.IsNullOrEmpty(keys))
                return false;

            if (!ShortcutService.mez(keys))
            {
                return false;
            }

            // The literal text "Null" is rejected as a combination.
            if (keys == "Null")
            {
                return false;
            }

            // Each '+'-separated part is parsed as a Key name; any combination holding an arrow,
            // Enter/Return, Tab, Space or Escape is refused.
            var newKeys = keys.Split('+').Select(key => (Key)Enum.Parse(typeof(Key), key)).ToList();
            if (newKeys.Any(key =>
                key == Key.Up ||
                key == Key.Down ||
                key == Key.Left ||
                key == Key.Right ||
                key == Key.Return ||
                key == Key.Enter ||
                key == Key.Tab ||
                key == Key.Space ||
                key == Key.Escape))
            {
                return false;
            }

            // 检查是否与其他快捷键冲突
            return !shortcuts.Any(k =>
            {
                // The row being edited is skipped, so reassigning its current keys is not a
                // conflict.
                if (k == editingShortcut) return false;
                var candidate = keys.Split('+').ToList();
                // Null keys become one empty part and can only match a one-part candidate whose
                // key is also empty.
                var existing = (k.Keys ?? string.Empty).Split('+').ToList();
                if (candidate.Count != existing.Count) return false;
                if (candidate.Count > 0)
                {
                    if (candidate[^1] != existing[^1])
                        return false;
                }
                var candidateModifiers = candidate.Take(candidate.Count - 1).ToList();
                var existingModifiers = existing.Take(existing.Count - 1).ToList();
                if (candidateModifiers.Count == existingModifiers.Count)
                {
                    // Modifier order is ignored: "Ctrl+Shift+K" against "Shift+Ctrl+K" has 3 parts
                    // each and the same last key K, and [Ctrl, Shift] are all in [Shift, Ctrl], so
                    // it is a conflict.
                    if (candidateModifiers.All(existingModifiers.Contains))
                        return true;
                }
                return false;
            });
        }

        private void InitFocus()
        {
            // 找到包含该 UserControl 的 Window
            var window = Window.GetWindow(this);
            // GetWindow returns null when the control is not hosted in a window, so the title is
            // set only then.
            if (window != null)
            {
                window.Title = "导航快捷键";
            }
            Keyboard.Focus(ShortcutGrid);
        }
    }
}
