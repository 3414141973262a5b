namespace App.Views;

using System;
using System.Collections.Generic;
using System.Windows;
using FSUIPC;
/// <summary>
/// The gate groups of the context menu. A click speaks the gates of its group.
/// </summary>
public sealed partial class GateListControl
{
  /// <summary>
  /// Speaks each gate of a group: its ID and description.
  /// </summary>
  private void SpeakGates(IEnumerable<FsGate> group)
  {
    foreach (var gate in group)
    {
      Dialogs.ShowNotice(String.Concat(gate.ID, ", ", LauncherApp.rbg(gate)), false, false);
    }
  }
  private sealed partial class GatePredicates
  {
    // The first submenu looks at the terminal gates, the second at the other spots, and each
    // single item at one kind of spot.
    private static bool IsTerminalGate(FsGate gate) => gate.Type == FsGateType.Gate;
    public bool IsUnoccupiedGate(FsGate gate) => !gate.IsAIPlaneAtGate && !gate.IsPlayerAtGate;
    public bool IsArrivalGate(FsGate gate) => IsTerminalGate(gate) && IsUnoccupiedGate(gate);
    public bool IsDepartureGate(FsGate gate) => IsTerminalGate(gate) && gate.IsPlayerAtGate;
    public bool IsParkedGate(FsGate gate) => IsTerminalGate(gate) && gate.IsAIPlaneAtGate;
    public bool IsClosedGate(FsGate gate) => IsTerminalGate(gate) && !IsUnoccupiedGate(gate);
    public bool IsSecondArrivalGate(FsGate gate) => !IsTerminalGate(gate) && IsUnoccupiedGate(gate);
    public bool IsSecondParkedGate(FsGate gate) => !IsTerminalGate(gate) && gate.IsAIPlaneAtGate;
    public bool IsSecondClosedGate(FsGate gate) => !IsTerminalGate(gate) && !IsUnoccupiedGate(gate);
    public bool IsSecondOccupiedGate(FsGate gate) => !IsTerminalGate(gate) && gate.IsPlayerAtGate;
    public bool IsSecondReservedGate(FsGate gate) => gate.Type == FsGateType.Military;
    public bool IsFourthFilterGate(FsGate gate) => IsTerminalGate(gate);
    public bool IsInboundGate(FsGate gate) => gate.Type == FsGateType.JetwayRampGA;
    public bool IsThirdGate(FsGate gate) => gate.Type == FsGateType.RampGA;
    public bool IsFourthGate(FsGate gate) => gate.Type == FsGateType.Parking;
    public bool IsFifthGate(FsGate gate) => gate.Type == FsGateType.Cargo;
  }
  private sealed partial class AirportMenuContext
  {
    public void OnAllGatesClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(AllGates);
    public void OnArrivalGatesClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(ArrivalGates);
    public void OnDepartureGatesClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(DepartureGates);
    public void OnParkedGatesClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(ParkedGates);
  }
  private sealed partial class GateMenuContext
  {
    public void OnArrivalGatesClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(ArrivalGates);
    public void OnReservedGatesClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(ReservedGates);
    public void OnDepartureGatesClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(DepartureGates);
    public void OnParkedGatesClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(ParkedGates);
    public void OnClosedGatesClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(ClosedGates);
  }
  private sealed partial class FirstFilterContext
  {
    public void OnClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(Gates);
  }
  private sealed partial class SecondFilterContext
  {
    public void OnClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(Gates);
  }
  private sealed partial class ThirdFilterContext
  {
    public void OnClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(Gates);
  }
  private sealed partial class FourthFilterContext
  {
    public void OnClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(Gates);
  }
  private sealed partial class FifthFilterContext
  {
    public void OnClick(object sender, RoutedEventArgs e) => Owner.SpeakGates(Gates);
  }
  private sealed partial class AirportNameContext
  {
    /// <summary>
    /// A gate of the group that Name names (see AirportLabels.evj).
    /// </summary>
    public bool Matches(FsGate gate) => AirportLabels.GroupOf(gate) == Name;
  }
  private sealed partial class SortedNameContext
  {
    /// <summary>
    /// A gate of the kind that Name names (see AirportLabels.evk).
    /// </summary>
    public bool Matches(FsGate gate) => gate.Type.ToString() == Name;
  }
  private sealed partial class NameItemContext
  {
    public bool Matches(FsGate gate) => gate.Type.ToString() == Name;
  }
  private sealed partial class NameItemGatesContext
  {
    public void OnClick(object sender, RoutedEventArgs e) => Name.Context.Owner.SpeakGates(Gates);
  }
  private sealed partial class SortedNameItemContext
  {
    public void OnClick(object sender, RoutedEventArgs e) => Context.Context.Owner.SpeakGates(Gates);
  }
  private sealed partial class NameMenuContext
  {
    public void OnClick(object sender, RoutedEventArgs e) => Context.Context.Owner.SpeakGates(Gates);
  }
}
