/*
 * Account contract: account status with bytes left and rename permission returned as out values,
 * the server version, and setting of username and password.
 */
namespace IndexServices
{
	public interface IAccountService
	{
		// Methods
		AccountStatus GetAccountStatus(out long bytesLeft, out bool canRename);
		string GetServerVersion();

		void SetAccount(string username, string password);
	}
}
