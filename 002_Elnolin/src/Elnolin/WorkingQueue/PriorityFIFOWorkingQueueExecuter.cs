/*
 * Reorders the queue by descending priority and then runs the FIFO executer's logic on that
 * reordered copy, so higher-priority items come earlier in the collection the base sees. Every
 * item must implement IPriorityWorkingQueueItem, or the cast throws InvalidCastException.
 */
using System.Collections.ObjectModel;
using System.Linq;

using Elnolin.Logging;

namespace Elnolin.WorkingQueue
{
  public class PriorityFIFOWorkingQueueExecuter : FIFOWorkingQueueExecuter, IPriorityFIFOWorkingQueueExecuter
  {
    public PriorityFIFOWorkingQueueExecuter(ILogger logger) : base(logger)
    {
    }

    #region IPriorityFIFOWorkingQueueExecuter Members

    public override void ProceedItems(ObservableCollection<IWorkingQueueItem> items, int maxParallelWorkingItems,
                                      bool isRunning)
    {
      // OrderByDescending is a stable sort, so items with equal priority keep their original
      // relative order; the caller's collection itself is not reordered.
      items = new ObservableCollection<IWorkingQueueItem>(items.Cast<IPriorityWorkingQueueItem>().OrderByDescending(
                                                            x => x.Priority));
      base.ProceedItems(items, maxParallelWorkingItems, isRunning);
    }

    #endregion
  }
}
