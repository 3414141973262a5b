/*
 * Defines twelve application-wide routed UI commands as static fields. Each is built once in the
 * static constructor, with text and name fetched through StringLookup.elq and exactly one keyboard
 * gesture. Because the fields are static readonly, every consumer shares the same instances. WPF
 * matches key presses against the attached gestures when it routes input to a command binding.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;

namespace App.Views;

/// <summary>
/// Cannot be instantiated; it only exposes the command fields, which cannot be reassigned once the
/// static constructor has finished.
/// </summary>
public static class AppCommands
{
	public static readonly RoutedUICommand UndoCommand;

	public static readonly RoutedUICommand NewTabCommand;

	public static readonly RoutedUICommand SelectAllCommand;

	public static readonly RoutedUICommand BoldCommand;

	public static readonly RoutedUICommand CenterCommand;

	public static readonly RoutedUICommand UnderlineCommand;

	public static readonly RoutedUICommand SaveCommand;

	public static readonly RoutedUICommand OpenCommand;

	public static readonly RoutedUICommand DeleteCommand;

	public static readonly RoutedUICommand PrintCommand;

	public static readonly RoutedUICommand PrintPreviewCommand;

	public static readonly RoutedUICommand FindCommand;

	/// <summary>
	/// Runs once, before any field of the class is first read, and assigns every field in the order
	/// written here; if a lookup throws, the type fails to initialize and any later access raises
	/// TypeInitializationException.
	/// </summary>
	static AppCommands()
	{
		// Text and name use the same lookup id, so the command's display Text and its Name come
		// out identical; every command below repeats this except Open.
		string text = StringLookup.elq(1164414616);
		string text2 = StringLookup.elq(1164414616);
		Type ownerType = typeof(AppCommands);
		// Each command gets its own new gesture collection, so no gesture object is shared between
		// commands.
		InputGestureCollection inputGestureCollection = new InputGestureCollection();
		// F1 with ModifierKeys.None fires this command with no modifier held.
		inputGestureCollection.Add(new KeyGesture(Key.F1, ModifierKeys.None));
		UndoCommand = new RoutedUICommand(text, text2, ownerType, inputGestureCollection);
		string text3 = StringLookup.elq(1164426144);
		string text4 = StringLookup.elq(1164426144);
		Type ownerType2 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection2 = new InputGestureCollection();
		// Alt plus a letter; the commands through Open follow this pattern with T, A, B, E, U, S
		// and O.
		inputGestureCollection2.Add(new KeyGesture(Key.T, ModifierKeys.Alt));
		NewTabCommand = new RoutedUICommand(text3, text4, ownerType2, inputGestureCollection2);
		string text5 = StringLookup.elq(1164426173);
		string text6 = StringLookup.elq(1164426173);
		Type ownerType3 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection3 = new InputGestureCollection();
		inputGestureCollection3.Add(new KeyGesture(Key.A, ModifierKeys.Alt));
		SelectAllCommand = new RoutedUICommand(text5, text6, ownerType3, inputGestureCollection3);
		string text7 = StringLookup.elq(1164426078);
		string text8 = StringLookup.elq(1164426078);
		Type ownerType4 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection4 = new InputGestureCollection();
		inputGestureCollection4.Add(new KeyGesture(Key.B, ModifierKeys.Alt));
		BoldCommand = new RoutedUICommand(text7, text8, ownerType4, inputGestureCollection4);
		string text9 = StringLookup.elq(1164426110);
		string text10 = StringLookup.elq(1164426110);
		Type ownerType5 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection5 = new InputGestureCollection();
		inputGestureCollection5.Add(new KeyGesture(Key.E, ModifierKeys.Alt));
		CenterCommand = new RoutedUICommand(text9, text10, ownerType5, inputGestureCollection5);
		string text11 = StringLookup.elq(1164426015);
		string text12 = StringLookup.elq(1164426015);
		Type ownerType6 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection6 = new InputGestureCollection();
		inputGestureCollection6.Add(new KeyGesture(Key.U, ModifierKeys.Alt));
		UnderlineCommand = new RoutedUICommand(text11, text12, ownerType6, inputGestureCollection6);
		string text13 = StringLookup.elq(1164426044);
		string text14 = StringLookup.elq(1164426044);
		Type ownerType7 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection7 = new InputGestureCollection();
		inputGestureCollection7.Add(new KeyGesture(Key.S, ModifierKeys.Alt));
		SaveCommand = new RoutedUICommand(text13, text14, ownerType7, inputGestureCollection7);
		// Open is the only command whose text and name use two different lookup ids, so its Text
		// and Name can differ.
		string text15 = StringLookup.elq(1164425943);
		string text16 = StringLookup.elq(1164425980);
		Type ownerType8 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection8 = new InputGestureCollection();
		inputGestureCollection8.Add(new KeyGesture(Key.O, ModifierKeys.Alt));
		OpenCommand = new RoutedUICommand(text15, text16, ownerType8, inputGestureCollection8);
		string text17 = StringLookup.elq(1164425886);
		string text18 = StringLookup.elq(1164425886);
		Type ownerType9 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection9 = new InputGestureCollection();
		// OemPlus is the plus/equals key of the main keyboard, taken here without a modifier; Find
		// reuses the same key with Shift, so only the Shift state tells the two apart.
		inputGestureCollection9.Add(new KeyGesture(Key.OemPlus, ModifierKeys.None));
		DeleteCommand = new RoutedUICommand(text17, text18, ownerType9, inputGestureCollection9);
		string text19 = StringLookup.elq(1164425917);
		string text20 = StringLookup.elq(1164425917);
		Type ownerType10 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection10 = new InputGestureCollection();
		// OemMinus alone triggers Print, while PrintPreview below takes the same key with Shift
		// held.
		inputGestureCollection10.Add(new KeyGesture(Key.OemMinus, ModifierKeys.None));
		PrintCommand = new RoutedUICommand(text19, text20, ownerType10, inputGestureCollection10);
		string text21 = StringLookup.elq(1164425816);
		string text22 = StringLookup.elq(1164425816);
		Type ownerType11 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection11 = new InputGestureCollection();
		inputGestureCollection11.Add(new KeyGesture(Key.OemMinus, ModifierKeys.Shift));
		PrintPreviewCommand = new RoutedUICommand(text21, text22, ownerType11, inputGestureCollection11);
		string text23 = StringLookup.elq(1164425840);
		string text24 = StringLookup.elq(1164425840);
		Type ownerType12 = typeof(AppCommands);
		InputGestureCollection inputGestureCollection12 = new InputGestureCollection();
		inputGestureCollection12.Add(new KeyGesture(Key.OemPlus, ModifierKeys.Shift));
		FindCommand = new RoutedUICommand(text23, text24, ownerType12, inputGestureCollection12);
	}
}
