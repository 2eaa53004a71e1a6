/*
 * Keeps the number of running queue items within a limit in first-in, first-out order. It first
 * pauses running items from the end of the collection until the limit is met, or pauses all of
 * them when the queue is stopped. Then, only while running, it starts waiting items from the front
 * until the limit is reached or none are waiting.
 */
using Elnolin.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;

namespace Elnolin.WorkingQueue
{
	public class FIFOWorkingQueueExecuter : IFIFOWorkingQueueExecuter
	{
        private readonly ILogger logger;

        public FIFOWorkingQueueExecuter(ILogger logger)
		{
            if(logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            this.logger = logger;
        }

        public virtual void ProceedItems(ObservableCollection<IWorkingQueueItem> items, Int32 maxParallelWorkingItems, Boolean isRunning)
        {
            //? Wenn Parallelität verringert wurde oder nicht läuft, dann wird das jüngste pausiert bis die Parallelität gerecht wird.
            while (true)
            {
                // State is read again on each pass, so the loop ends only once Pause takes the
                // item out of Running; with a limit of 2 and four running, the fourth and then the
                // third are paused.
                var runningItems = items.Where(x => x.State == WorkingQueueState.Running).ToList();
                if ((isRunning && runningItems.Count <= maxParallelWorkingItems) || runningItems.Count == 0)
                {
                    break;
                }

                var toPause = runningItems.Last();
                toPause.Pause();
            }

            //! Wenn gerade nicht läuft, dann darf auch nicht gestartet werden.
            if (!isRunning)
            {
                return;
            }

            //? Starte neue 
            while (true)
            {
                // Likewise, this loop relies on Start moving the item out of Waiting.
                var runningItems = items.Where(x => x.State == WorkingQueueState.Running).ToList();
                if (runningItems.Count >= maxParallelWorkingItems)
                {
                    break;
                }

                var waitingItems = items.Where(x => x.State == WorkingQueueState.Waiting).ToList();
                if (waitingItems.Count == 0)
                {
                    break;
                }

                var item = waitingItems.First();
                item.Start();
            }            
        }
    }
}
