/*
 * A handler type deriving from ConfigurationHandlerBase that adds no members of its own.
 */
namespace Typhon.NorneDor
{
    public class ConfigurationHandler : ConfigurationHandlerBase
    {
    }
}
