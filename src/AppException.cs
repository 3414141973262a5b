using System;

namespace App.Views
{
	/// <summary>
	/// An entry that a model refuses, with a short title and the reason as its message.
	/// </summary>
	public class AppException : Exception
	{
		private readonly string title;

		public AppException(string title, string message)
			: base(message)
		{
			this.title = title;
		}

		public string GetTitle()
		{
			return title;
		}
	}

	/// <summary>
	/// A value entry of the MCP and panel models that is refused.
	/// </summary>
	public sealed class ActivationException : AppException
	{
		public ActivationException(string title, string message)
			: base(title, message)
		{
		}
	}

	/// <summary>
	/// An entry refused with a message for the user.
	/// </summary>
	public sealed class UserMessageException : AppException
	{
		public UserMessageException(string title, string message)
			: base(title, message)
		{
		}
	}
}
