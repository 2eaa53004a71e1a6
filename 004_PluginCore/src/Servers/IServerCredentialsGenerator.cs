/*
 * Contract that produces a set of server credentials.
 */
namespace Servers
{
	public interface IServerCredentialsGenerator
	{
		// Methods
		IServerCredentials Generate();
	}
}
