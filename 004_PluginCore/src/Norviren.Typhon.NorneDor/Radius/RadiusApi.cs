using Norviren.Typhon.PluginHost;

namespace Norviren.Typhon.NorneDor.Radius
{
    /// <summary>
    /// The account's remaining volume ("radius") in bytes, or a negative value when the account is not accepted.
    /// </summary>
    public interface IRadiusApi
    {
        long GetRadius(string username, string password);
    }

    /// <summary>
    /// Asks a usenet-provider plug-in for the radius.
    /// </summary>
    public class UsenetProviderRadiusApi : IRadiusApi
    {
        private readonly IUsenetProviderContract _provider;

        public UsenetProviderRadiusApi(IUsenetProviderContract provider)
        {
            _provider = provider;
        }

        public long GetRadius(string username, string password)
        {
            return _provider.GetRadius(username, password);
        }
    }
}
