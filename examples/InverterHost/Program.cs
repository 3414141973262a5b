// The phone's part for the inverter app: sets up the platform stand-in, registers the inverter
// stand-in and starts App, then reads commands from standard input:
// tap <button or tab>, type <text>, pick <list item>, back, show, wait <seconds>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FormsPlatform;
using OBVANEX;
using OBVANEX.Bluetooth;
using Xamarin.Forms;

namespace InverterHost
{
	public static class Program
	{
		static void Main()
		{
			var file = Environment.GetEnvironmentVariable("INVERTER_FILE") ?? Path.Combine(Path.GetTempPath(), "inverter-parameters.xml");
			Start(new Inverter.BluetoothManager(file));
			Platform.Run(TimeSpan.Zero);
			Console.Write(Command("show"));
			var running = true;
			new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					var command = line;
					if (command.StartsWith("wait "))
					{
						Thread.Sleep(TimeSpan.FromSeconds(int.Parse(command.Substring(5))));
						continue;
					}
					Device.BeginInvokeOnMainThread(() => Console.Write(Command(command)));
					// Lets the inverter's replies arrive before the next command.
					Thread.Sleep(300);
				}
				Device.BeginInvokeOnMainThread(() => running = false);
			}) { IsBackground = true }.Start();
			while (running)
			{
				Platform.Run(TimeSpan.FromMilliseconds(50));
			}
		}

		public static App Start(IBluetoothManager inverter)
		{
			Platform.Init();
			DependencyService.RegisterSingleton(inverter);
			return new App();
		}

		/// <summary>
		/// Carries out one command on the page in view; returns what it prints.
		/// </summary>
		public static string Command(string line)
		{
			var verb = line.Split(' ')[0];
			var text = line.Substring(verb.Length).Trim();
			var page = Shown();
			var tabs = page.Parent as TabbedPage;
			var all = All(page).ToList();
			var button = all.OfType<Button>().FirstOrDefault(b => b.Text == text);
			var list = all.OfType<ListView>().FirstOrDefault();
			if (verb == "tap" && button != null)
			{
				((IButtonController)button).SendClicked();
			}
			else if (verb == "tap" && tabs != null && tabs.Children.Any(p => p.Title == text))
			{
				tabs.CurrentPage = tabs.Children.First(p => p.Title == text);
			}
			else if (verb == "type" && all.OfType<Entry>().Any())
			{
				all.OfType<Entry>().First().Text = text;
			}
			else if (verb == "pick" && list != null && list.TemplatedItems.Any(c => Line(c).StartsWith(text)))
			{
				var cell = list.TemplatedItems.First(c => Line(c).StartsWith(text));
				list.NotifyRowTapped(list.TemplatedItems.IndexOf(cell), cell);
			}
			else if (verb == "back")
			{
				Application.Current.MainPage.Navigation.PopAsync();
			}
			else if (verb == "show")
			{
				var title = "== " + page.Title + (tabs == null ? "" : " (tabs: " + string.Join(", ", tabs.Children.Select(p => p.Title)) + ")");
				return string.Join(Environment.NewLine, new[] { title }.Concat(Texts(page))) + Environment.NewLine;
			}
			else
			{
				return "? " + line + Environment.NewLine;
			}
			return "";
		}

		static Page Shown()
		{
			var page = Application.Current.MainPage;
			while (page is IPageContainer<Page> container)
			{
				page = container.CurrentPage;
			}
			return page;
		}

		static IEnumerable<Element> All(Element element)
		{
			return new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(All));
		}

		static string Line(Cell cell)
		{
			return string.Join(" ", Texts(cell));
		}

		/// <summary>
		/// The texts that the element and those within it show: labels, [entries], (buttons),
		/// list items, one per line, and "busy..." for a visible indicator.
		/// </summary>
		static IEnumerable<string> Texts(Element element)
		{
			if (element is ListView list)
			{
				return list.TemplatedItems.Select(c => "- " + Line(c));
			}
			var own = element is Label label ? label.Text
				: element is Entry entry ? "[" + entry.Text + "]"
				: element is Button button ? "(" + button.Text + ")"
				: element is TextCell cell ? cell.Text + " " + cell.Detail
				: element is ActivityIndicator indicator && indicator.IsVisible ? "busy..." : null;
			var texts = ((IElementController)element).LogicalChildren.SelectMany(Texts);
			return own == null ? texts : new[] { own }.Concat(texts);
		}
	}
}
