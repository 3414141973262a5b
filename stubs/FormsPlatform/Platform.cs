// Stands in for the phone platform under Xamarin.Forms: Device.PlatformServices, the system
// resources, the main thread (a queue that Run drains on the thread that called Init), timers,
// and the renderers' part of telling pages that they appear and disappear.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsPlatform
{
	public class Platform : IPlatformServices, ISystemResourcesProvider
	{
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static TimeSpan skipped;
		static Thread main;
		static Page shown;

		class Timer
		{
			public TimeSpan Due;
			public TimeSpan Interval;
			public Func<bool> Callback;
		}

		class MainContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state)
			{
				queue.Add(() => d(state));
			}
		}

		static TimeSpan Now
		{
			get { return clock.Elapsed + skipped; }
		}

		/// <summary>
		/// Makes the calling thread the main thread and hands Forms this platform.
		/// </summary>
		public static void Init()
		{
			main = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext(new MainContext());
			Device.PlatformServices = new Platform();
			DependencyService.RegisterSingleton<ISystemResourcesProvider>(new Platform());
			lock (timers)
			{
				timers.Clear();
			}
			while (queue.TryTake(out _))
			{
			}
			shown = null;
		}

		/// <summary>
		/// Runs the main thread's work that is queued or comes within wait, then the timers that
		/// are due, then tells the page now in view and the one left that they appear and disappear.
		/// </summary>
		public static void Run(TimeSpan wait)
		{
			Action action;
			if (queue.TryTake(out action, wait))
			{
				action();
				while (queue.TryTake(out action))
				{
					action();
				}
			}
			List<Timer> due;
			lock (timers)
			{
				due = timers.FindAll(t => t.Due <= Now);
				timers.RemoveAll(due.Contains);
			}
			foreach (var timer in due)
			{
				if (timer.Callback())
				{
					Add(timer);
				}
			}
			var page = Application.Current?.MainPage;
			while (page is IPageContainer<Page> container && container.CurrentPage != null)
			{
				page = container.CurrentPage;
			}
			if (page != shown)
			{
				shown?.SendDisappearing();
				shown = page;
				page?.SendAppearing();
			}
		}

		/// <summary>
		/// Runs the main thread until done holds, for at most five seconds; returns done.
		/// </summary>
		public static bool Until(Func<bool> done)
		{
			var end = clock.Elapsed + TimeSpan.FromSeconds(5);
			while (!done() && clock.Elapsed < end)
			{
				Run(TimeSpan.FromMilliseconds(10));
			}
			return done();
		}

		/// <summary>
		/// Moves the timers' clock on, as if that time had passed.
		/// </summary>
		public static void Elapse(TimeSpan time)
		{
			skipped += time;
		}

		static void Add(Timer timer)
		{
			timer.Due = Now + timer.Interval;
			lock (timers)
			{
				timers.Add(timer);
			}
		}

		public bool IsInvokeRequired
		{
			get { return Thread.CurrentThread != main; }
		}

		public OSAppTheme RequestedTheme
		{
			get { return OSAppTheme.Unspecified; }
		}

		public string RuntimePlatform
		{
			get { return "FormsPlatform"; }
		}

		public void BeginInvokeOnMainThread(Action action)
		{
			queue.Add(action);
		}

		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Add(new Timer() { Interval = interval, Callback = callback });
		}

		public Assembly[] GetAssemblies()
		{
			return AppDomain.CurrentDomain.GetAssemblies();
		}

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			return 14;
		}

		public Color GetNamedColor(string name)
		{
			return Color.Default;
		}

		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			return new SizeRequest();
		}

		public IResourceDictionary GetSystemResources()
		{
			return new ResourceDictionary();
		}

		public Ticker CreateTicker()
		{
			throw new NotSupportedException();
		}

		public string GetHash(string input)
		{
			throw new NotSupportedException();
		}

		public string GetMD5Hash(string input)
		{
			throw new NotSupportedException();
		}

		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			throw new NotSupportedException();
		}

		public IIsolatedStorageFile GetUserStoreForApplication()
		{
			throw new NotSupportedException();
		}

		public void OpenUriAction(Uri uri)
		{
			throw new NotSupportedException();
		}

		public void QuitApplication()
		{
			throw new NotSupportedException();
		}
	}
}
