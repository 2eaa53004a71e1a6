namespace Elnolin.WorkingQueue
{
    public partial class NullWorkingQueueDataContext : IWorkingQueueDataContext
    {
    }
}
