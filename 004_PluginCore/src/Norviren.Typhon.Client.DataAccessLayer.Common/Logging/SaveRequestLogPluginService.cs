/*
 * Provides the plugin's IRequestLogStore implementation, whose generic SaveRequestLogItem accepts
 * a log entry of any type.
 */
using Norviren.Typhon.NorneDor.Logging;

namespace Norviren.Typhon.Client.DataAccessLayer.Common.Logging
{
    public class SaveRequestLogPluginService : IRequestLogStore
    {
        public void SaveRequestLogItem<T>(T logEntry)
        {
        }
    }
}
