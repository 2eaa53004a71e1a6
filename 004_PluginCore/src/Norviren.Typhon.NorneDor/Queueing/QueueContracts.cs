/*
 * Declares the queueing contracts: a priority value, a work queue with start, stop, pause and a
 * parallelism limit, a priority manager, and a save contract.
 */
using System.Collections.Generic;

namespace Norviren.Typhon.NorneDor.Queueing
{
    public interface IPrioritizable
    {
        int Priority { get; set; }
    }

    public interface IWorkQueue
    {
        bool IsRunning { get; }

        int MaxParallelWorkingItems { get; set; }

        int Count { get; }

        void Start();

        void Stop();

        void Pause();
    }

    /// <summary>
    /// Each method takes the whole collection alongside the item, because a relative priority can
    /// only be computed against the others.
    /// </summary>
    public interface IPriorityManager
    {
        int GetNewHighestPriority(IEnumerable<IPrioritizable> items);

        int GetNewLowestPriority(IEnumerable<IPrioritizable> items);

        void IncreasePriority(IEnumerable<IPrioritizable> list, IPrioritizable item);

        void DecreasePriority(IEnumerable<IPrioritizable> list, IPrioritizable item);

        void SetHighestPriority(IEnumerable<IPrioritizable> list, IPrioritizable item);

        void SetLowestPriority(IEnumerable<IPrioritizable> list, IPrioritizable item);
    }

    /// <summary>
    /// ISaveable has the same two members as IPersistable in the Newsgroups namespace, but the
    /// types are unrelated, so one cannot stand in for the other.
    /// </summary>
    public interface ISaveable
    {
        void Save();

        void FinalSave();
    }
}
