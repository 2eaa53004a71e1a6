namespace Norviren.Typhon.Client.DataAccessLayer.Common.Logging
{
    public class SaveRequestLogPluginService : ISaveRequestLogService
    {
        public void SaveRequestLogItem<T>(T logEntry)
        {
        }
    }
}
