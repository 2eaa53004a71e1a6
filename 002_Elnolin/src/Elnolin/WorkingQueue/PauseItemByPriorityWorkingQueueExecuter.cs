/*
 * Runs the highest-priority waiting or running items up to the parallel limit and pauses running
 * items beyond it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Elnolin.WorkingQueue
{
    public class PauseItemByPriorityWorkingQueueExecuter : IPauseItemByPriorityWorkingQueueExecuter
    {
        public void ProceedItems(ObservableCollection<IWorkingQueueItem> items,
                                        Int32 maxParallelWorkingItems,
                                        Boolean isRunning)
        {
            // Builds a new local list of waiting and running items sorted by descending priority;
            // the cast requires every item to be an IPriorityWorkingQueueItem, and the caller's
            // collection is not reordered.
            items = new ObservableCollection<IWorkingQueueItem>(items
                                        .Cast<IPriorityWorkingQueueItem>()
                                        .Where(x => x.State == WorkingQueueState.Waiting || x.State == WorkingQueueState.Running)
                                        .OrderByDescending(x => x.Priority));

            // With limit 2 and priorities 5 waiting, 3 running and 1 running, the item with
            // priority 1 is set to Waiting and paused, and the one with priority 5 is started.
            for (Int32 i = maxParallelWorkingItems; i < items.Count; i++)
            {
                if (items[i].State == WorkingQueueState.Running)
                {
                    items[i].State = WorkingQueueState.Waiting;
                    items[i].Pause();
                }
            }

            for (Int32 i = 0;
                 i < maxParallelWorkingItems && i < items.Count;
                 i++)
            {
                if (items[i].State == WorkingQueueState.Waiting)
                {
                    items[i].Start();
                }
            }
        }
    }
}
