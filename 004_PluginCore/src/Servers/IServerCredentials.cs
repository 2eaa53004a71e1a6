/*
 * Server endpoint contract extended with a read-only username and password.
 */
namespace Servers
{
	public interface IServerCredentials : IServerEndpoint
	{
		string Username
		{
			get;
		}
		
		string Password
		{
			get;
		}
	}
}
