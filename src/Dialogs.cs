using System.Collections.Generic;
using DavyKager;
using NLog;

namespace App.Views
{
	/// <summary>
	/// Tells the user: each notice is spoken through the screen reader, logged and kept in the
	/// history of notices (dym).
	/// </summary>
	public static class Dialogs
	{
		private static readonly Logger logger = LogManager.GetCurrentClassLogger();

		public static readonly NoticeHistory dym = new NoticeHistory();

		/// <summary>
		/// Loads the screen reader.
		/// </summary>
		public static void Initialize()
		{
			Tolk.Load();
		}

		/// <summary>
		/// Speaks the text, cutting off what is being spoken if interrupt is set. forceToStart
		/// loads the screen reader first; a silent notice is only logged and kept.
		/// </summary>
		public static void ShowNotice(string text, bool interrupt, bool forceToStart, bool silent = false)
		{
			logger.Info(text);
			dym.Add(text);
			if (silent)
			{
				return;
			}
			if (forceToStart)
			{
				Tolk.Load();
			}
			Tolk.Output(text, interrupt);
		}

		/// <summary>
		/// The notices given since the start, oldest first.
		/// </summary>
		public sealed class NoticeHistory
		{
			private readonly List<string> notices = new List<string>();

			public void Add(string text)
			{
				lock (notices)
				{
					notices.Add(text);
				}
			}

			public IEnumerable<string> njc()
			{
				lock (notices)
				{
					return notices.ToArray();
				}
			}
		}
	}
}
