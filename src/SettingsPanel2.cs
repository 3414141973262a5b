using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace App.Views
{
  public sealed partial class SettingsPanel2 : UserControl, IComponentConnector
  {
    public SettingsPanel2()
    {
      this.InitializeComponent();
    }
  }
}
