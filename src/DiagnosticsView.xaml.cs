/*
 * Builds one text document in the constructor from fragments returned by StringLookup.elq and
 * values returned by GridSortOptions methods, passes it to Browser.NavigateToString, and then
 * queues FocusBrowser on the dispatcher. The order of the AppendLine calls sets the order of the
 * output: groups of single values first, then a count of the entries from GridSortOptions.epr,
 * then one line per entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App.Views
{
	public sealed partial class DiagnosticsView : UserControl
	{
		public DiagnosticsView()
		{
			InitializeComponent();
			StringBuilder stringBuilder = new StringBuilder(StringLookup.elq(1164198357));
			stringBuilder.AppendLine();
			stringBuilder.AppendLine(StringLookup.elq(1164198390));
			stringBuilder.AppendLine(StringLookup.elq(1164198275) + GridSortOptions.yqa() + StringLookup.elq(1164198309));
			stringBuilder.AppendLine(StringLookup.elq(1164198321) + GridSortOptions.eps() + StringLookup.elq(1164198309));
			stringBuilder.AppendLine(StringLookup.elq(1164198218) + GridSortOptions.yqb() + StringLookup.elq(1164198245));
			stringBuilder.AppendLine(StringLookup.elq(1164198252));
			stringBuilder.AppendLine(StringLookup.elq(1164198390));
			stringBuilder.AppendLine(StringLookup.elq(1164198150) + GridSortOptions.yqc() + StringLookup.elq(1164198309));
			stringBuilder.AppendLine(StringLookup.elq(1164198175) + GridSortOptions.yqd() + StringLookup.elq(1164198309));
			stringBuilder.AppendLine(StringLookup.elq(1164198199));
			stringBuilder.AppendLine(StringLookup.elq(1164198083));
			stringBuilder.AppendLine(StringLookup.elq(1164198390));
			stringBuilder.AppendLine(StringLookup.elq(1164198109) + GridSortOptions.ept() + StringLookup.elq(1164198309));
			stringBuilder.AppendLine(StringLookup.elq(1164198132) + GridSortOptions.epu() + StringLookup.elq(1164198309));
			stringBuilder.AppendLine(StringLookup.elq(1164198043) + GridSortOptions.epv() + StringLookup.elq(1164198309));
			stringBuilder.AppendLine(StringLookup.elq(1164198199));
			// epr is called here for the count and again for the loop below, so the count matches
			// the listed lines only while both calls yield the same contents.
			stringBuilder.AppendLine(StringLookup.elq(1164198076) + GridSortOptions.epr().Count + StringLookup.elq(1164197975));
			stringBuilder.AppendLine(StringLookup.elq(1164198390));
			foreach (KeyValuePair<string, Version> entry in GridSortOptions.epr())
			{
				// Each entry contributes its string key and its Version value, which string
				// concatenation turns into text through Version.ToString.
				stringBuilder.AppendLine(StringLookup.elq(1164197986) + entry.Key + StringLookup.elq(1164366748) + entry.Value + StringLookup.elq(1164198309));
			}
			stringBuilder.AppendLine(StringLookup.elq(1164198199));
			Browser.NavigateToString(stringBuilder.ToString());
			// ContextIdle is a low dispatcher priority, so FocusBrowser runs only after
			// higher-priority queued work such as layout and rendering has been processed, by
			// which time the control can usually be found inside its window.
			base.Dispatcher.BeginInvoke(new Action(FocusBrowser), DispatcherPriority.ContextIdle, Array.Empty<object>());
		}

		private void FocusBrowser()
		{
			// GetWindow yields null when the control is not hosted in a window; the title is then
			// skipped but focus is still requested.
			Window window = Window.GetWindow(this);
			if (window != null)
			{
				window.Title = StringLookup.elq(1164332148);
			}
			Browser.Focus();
		}
	}
}
