/*
 * Implements the data context without storage: both saves do nothing and Load yields no items.
 */
namespace Elnolin.WorkingQueue;
using System.Collections.Generic;

public class NullWorkingQueueDataContext : IWorkingQueueDataContext
{
	public void FinalSave()
    {
        
    }

    public IEnumerable<IWorkingQueueItem> Load()
    {
        yield break;
    }

    public void Save()
    {
        
    }
}
