/*
 * Declares a one-method contract, ShowMainPage, with no arguments or result.
 */
namespace OBVANEX
{
	public interface IConnectManager
	{
		void ShowMainPage ();
	}
}
