/*
 * Keeps the number of running items within a limit by pausing and starting items chosen through
 * PopAny. The first loop pauses running items until the count fits the limit, or until none run
 * when isRunning is false. The second loop starts waiting items until the limit is reached or none
 * are waiting. Each pass re-reads states from items, so the loops depend on Pause and Start
 * changing State.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Elnolin.Extension;
using Elnolin.Logging;

namespace Elnolin.WorkingQueue
{
  public class RandomWorkingQueueExecuter : IRandomWorkingQueueExecuter
  {
    private readonly ILogger logger;

    public RandomWorkingQueueExecuter(ILogger logger)
    {
      if(logger == null)
      {
        throw new ArgumentNullException(nameof(logger));
      }

      this.logger = logger;
    }

    #region IRandomWorkingQueueExecuter Members

    public void ProceedItems(ObservableCollection<IWorkingQueueItem> items, int maxParallelWorkingItems,
                             bool isRunning)
    {
      while(true)
      {
        var workingItems = items.Where(x => x.State == WorkingQueueState.Running).ToList();

        // The check is <=, so a count equal to the maximum stops the pausing. Example: with 5
        // running and a maximum of 3, two items are paused. When isRunning is false this branch
        // never applies, so every running item gets paused.
        if(isRunning && workingItems.Count <= maxParallelWorkingItems)
        {
          logger.Info("Actual {0} / Max {1} Parallel Working Items", workingItems.Count, maxParallelWorkingItems);
          break;
        }

        if(workingItems.Count == 0)
        {
          logger.Info("IsRunning: {0}; Count: 0; Max {1}", isRunning, maxParallelWorkingItems);
          break;
        }

        var itemToPause = workingItems.PopAny();

        logger.Info("Pause {0}; IsRunning: {1}; Count: {2}; Max {3}", itemToPause.Name, isRunning,
                    workingItems.Count, maxParallelWorkingItems);
        itemToPause.Pause();
      }

      // When stopped, no item is started, so the queue stays fully paused.
      if(isRunning == false)
      {
        return;
      }

      while(true)
      {
        var runningItems = items.Where(x => x.State == WorkingQueueState.Running).ToList();

        // Example: with a maximum of 3, 1 item running and 4 waiting, two items are started and
        // then the method returns.
        if(runningItems.Count >= maxParallelWorkingItems)
        {
          logger.Info("Running CountItems {0} == Max {1}; RETURN", runningItems.Count, maxParallelWorkingItems);
          return;
        }

        var waitingItems = items.Where(x => x.State == WorkingQueueState.Waiting).ToList();

        // With nothing waiting, the method returns even though there is room for more running
        // items.
        if(waitingItems.Count == 0)
        {
          logger.Info("WaitingItemsCount = 0 Max is {1}; RETURN", runningItems.Count, maxParallelWorkingItems);
          return;
        }

        var itemToStart = waitingItems.PopAny();
        logger.Info("Start Item {0} because running count is {1} and max is {2}", itemToStart.Name,
                    runningItems.Count, maxParallelWorkingItems);
        itemToStart.Start();
      }
    }

    #endregion
  }
}
