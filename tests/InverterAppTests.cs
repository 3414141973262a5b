using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FormsPlatform;
using InverterHost;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBVANEX.Tests
{
	/// <summary>
	/// Each test runs App on the platform stand-in with its own inverter stand-in, driven by the
	/// host's commands.
	/// </summary>
	public class InverterAppTests
	{
		readonly string file = Path.GetTempFileName();
		readonly Inverter.BluetoothManager inverter;
		App app;

		public InverterAppTests()
		{
			inverter = new Inverter.BluetoothManager(file);
		}

		static void Do(string command)
		{
			Program.Command(command);
			Platform.Run(TimeSpan.Zero);
		}

		static bool Shows(string text, bool shown = true)
		{
			return Platform.Until(() => Program.Command("show").Contains(text) == shown);
		}

		static bool Until(Func<bool> done)
		{
			return Platform.Until(done);
		}

		void Connect()
		{
			app = Program.Start(inverter);
			Do("tap Connect");
			Assert.True(Until(() => app.MainPage is NavigationPage));
		}

		[Fact]
		public void ConnectOpensTheMainPage()
		{
			Connect();
			Assert.IsType<MainPage>(((NavigationPage)app.MainPage).CurrentPage);
		}

		[Fact]
		public void AFailedConnectStaysOnTheConnectPage()
		{
			inverter.InReach = false;
			app = Program.Start(inverter);
			Do("tap Connect");
			Assert.True(Shows("busy...", false));
			Assert.IsType<ConnectPage>(app.MainPage);
		}

		[Fact]
		public void ParameterReadShowsTheInvertersValueWriteReachesItAndTheEntryKeepsToTheRange()
		{
			Connect();
			inverter.Registers[(100, 1)] = 71;
			Do("pick Acceleration");
			Do("tap Read");
			Assert.True(Shows("[71]"));
			Do("type 120");
			Do("tap Write");
			Assert.True(Until(() => inverter.Registers[(100, 1)] == 120));
			Do("type 900");
			Assert.True(Shows("[600]"));
			Do("type -5");
			Assert.True(Shows("[0]"));
			Do("back");
			Do("pick Maximum frequency");
			Do("type 1");
			Assert.True(Shows("[1]"));
		}

		[Fact]
		public void AReadWithAnErrorStatusKeepsTheOldValue()
		{
			Connect();
			inverter.Registers[(100, 2)] = 65;
			Do("pick Deceleration");
			Do("tap Read");
			Assert.True(Shows("[65]"));
			inverter.Registers.Remove((100, 2));
			Do("tap Read");
			Assert.True(Shows("busy...", false));
			Assert.True(Shows("[65]"));
		}

		[Fact]
		public void StatusShowsTheInvertersAlarmAndClearClearsIt()
		{
			Connect();
			inverter.Registers[(1000, 1)] = 9;
			Do("tap Status");
			Assert.True(Shows("(Clear)"));
			Platform.Elapse(TimeSpan.FromSeconds(3));
			Platform.Run(TimeSpan.Zero);
			Platform.Run(TimeSpan.FromSeconds(1));
			inverter.Registers[(1000, 1)] = 3;
			Platform.Elapse(TimeSpan.FromSeconds(3));
			Assert.True(Shows("Overheat" + Environment.NewLine + "Heat sink temperature too high"));
			inverter.Registers.Remove((1000, 1));
			Platform.Elapse(TimeSpan.FromSeconds(3));
			Platform.Run(TimeSpan.Zero);
			Platform.Run(TimeSpan.FromSeconds(1));
			Assert.True(Shows("Overheat"));
			inverter.Registers[(1000, 1)] = 3;
			Do("tap Clear");
			Assert.True(Until(() => inverter.Registers[(1000, 1)] == 0));
			Platform.Elapse(TimeSpan.FromSeconds(3));
			Assert.True(Shows("Overheat", false));
		}

		[Fact]
		public void MonitorListShowsTheInvertersLiveValues()
		{
			Connect();
			Do("tap Status");
			Do("tap Monitor");
			inverter.Registers[(200, 1)] = 498;
			Platform.Elapse(TimeSpan.FromSeconds(3));
			Assert.True(Shows("- Output frequency 498 0.1 Hz"));
			inverter.Registers[(200, 1)] = 502;
			Platform.Elapse(TimeSpan.FromSeconds(3));
			Assert.True(Shows("- Output frequency 502 0.1 Hz"));
		}

		[Fact]
		public void InformationShowsTheInvertersTexts()
		{
			inverter.Texts[(9000, 3)] = "40519999";
			Connect();
			Do("tap Information");
			Assert.True(Shows(string.Join(Environment.NewLine, "- Model Name INV100", "- Firmware Number 2.05", "- Serial Number 40519999", "- Motor Information 2.2 kW 4-pole")));
		}

		[Fact]
		public void RunStopAndInitializeReachTheInverter()
		{
			Connect();
			Do("tap Functions");
			Do("tap Run");
			Assert.True(Until(() => inverter.Running));
			Do("tap Stop");
			Assert.True(Until(() => !inverter.Running));
			inverter.Registers[(101, 1)] = 1200;
			Do("tap Initialize");
			Assert.True(Until(() => inverter.Registers[(101, 1)] == 500));
		}

		[Fact]
		public void CopySavesEveryParameterAndApplyWritesTheFileBack()
		{
			Connect();
			Do("tap Functions");
			inverter.Registers[(100, 1)] = 31;
			inverter.Registers[(100, 2)] = 32;
			inverter.Registers[(101, 1)] = 1300;
			Do("tap Copy");
			Assert.True(Until(() => File.ReadAllText(file).Contains("</Parameters>")));
			var saved = XDocument.Parse(File.ReadAllText(file)).Root.Elements().Select(p => (string)p.Attribute("Index") + "/" + (string)p.Attribute("Subindex") + "=" + (string)p.Attribute("Value"));
			Assert.Equal(new[] { "100/1=31", "100/2=32", "101/1=1300" }, saved);
			inverter.Registers[(100, 1)] = 1;
			inverter.Registers[(100, 2)] = 2;
			inverter.Registers[(101, 1)] = 3;
			Do("tap Apply");
			Assert.True(Until(() => inverter.Registers[(100, 1)] == 31 && inverter.Registers[(100, 2)] == 32 && inverter.Registers[(101, 1)] == 1300));
		}
	}
}
