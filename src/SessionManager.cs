// Stand-in for the sign-in service, which is not part of this program and is not rebuilt:
// nobody is ever signed in, so the entries that need a session stay hidden.
namespace App.Views
{
	public sealed class SessionManager
	{
		private static readonly SessionManager instance = new SessionManager();

		public static SessionManager GetInstance()
		{
			return instance;
		}

		public bool IsLoggedIn()
		{
			return false;
		}
	}
}
