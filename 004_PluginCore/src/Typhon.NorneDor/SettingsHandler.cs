/*
 * Another ConfigurationHandlerBase subclass that declares no members and relies entirely on its
 * base.
 */
namespace Typhon.NorneDor
{
    public class SettingsHandler : ConfigurationHandlerBase
    {
    }
}
