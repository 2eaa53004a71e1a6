/*
 * Log repository that discards every request log entry it receives.
 */
using Elnolin.AppConfiguration;
using Elnolin.InversionOfControl;

namespace Elnolin.Logging
{
    public class NullLogRepository : ILogRepository
    {
        public void SaveRequestLogItem<T>(T logEntry)
        {
          
        }
    }
}
