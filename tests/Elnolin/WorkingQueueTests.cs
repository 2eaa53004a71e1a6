using System.ComponentModel;
using System.Linq;
using Elnolin.WorkingQueue;
using Xunit;

namespace Typhon.Tests.Elnolin
{
    public class WorkingQueueTests
    {
        private static IWorkingQueue Queue<TExecuter>(int maxParallel) where TExecuter : class, IWorkingQueueExecuter
        {
            var ioc = ElnolinContainer.Create();
            var queue = new global::Elnolin.WorkingQueue.WorkingQueue(ioc.Get<TExecuter>(), ioc.Get<IWorkingQueueDataContext>());
            queue.MaxParallelWorkingItems = maxParallel;
            return queue;
        }

        private static WorkItem[] Items(params int[] priorities) =>
            priorities.Select((p, i) => new WorkItem { Name = "item" + i, Priority = p }).ToArray();

        private static WorkingQueueState[] States(WorkItem[] items) => items.Select(x => x.State).ToArray();

        [Fact]
        public void FifoRunsTheFirstItemsUpToTheLimitAndMovesOnWhenOneFinishes()
        {
            var queue = ElnolinContainer.Create().Get<IWorkingQueue>();
            queue.MaxParallelWorkingItems = 2;
            var items = Items(0, 0, 0);
            queue.AddRange(items);
            Assert.All(items, x => Assert.Equal(WorkingQueueState.Waiting, x.State));

            queue.Start();
            Assert.Equal(new[] { WorkingQueueState.Running, WorkingQueueState.Running, WorkingQueueState.Waiting }, States(items));

            items[0].State = WorkingQueueState.Finished;
            Assert.Equal(WorkingQueueState.Running, items[2].State);

            queue.MaxParallelWorkingItems = 1;
            Assert.Equal(new[] { WorkingQueueState.Finished, WorkingQueueState.Running, WorkingQueueState.Paused }, States(items));

            Assert.True(queue.Remove(items[1]));
            Assert.Equal(2, queue.Count);

            items[2].State = WorkingQueueState.Waiting;
            Assert.Equal(WorkingQueueState.Running, items[2].State);
            queue.Stop();
            Assert.Equal(WorkingQueueState.Paused, items[2].State);
        }

        [Fact]
        public void PriorityFifoStartsTheHighestPriorityFirst()
        {
            var queue = Queue<IPriorityFIFOWorkingQueueExecuter>(1);
            var items = Items(1, 5, 3);
            queue.AddRange(items);
            queue.Start();

            Assert.Equal(new[] { WorkingQueueState.Waiting, WorkingQueueState.Running, WorkingQueueState.Waiting }, States(items));
        }

        [Fact]
        public void PauseByPriorityPausesARunningItemWhenAHigherOneArrives()
        {
            var queue = Queue<IPauseItemByPriorityWorkingQueueExecuter>(1);
            var items = Items(1, 5);
            queue.Add(items[0]);
            queue.Start();
            Assert.Equal(WorkingQueueState.Running, items[0].State);

            queue.Add(items[1]);
            Assert.Equal(new[] { WorkingQueueState.Paused, WorkingQueueState.Running }, States(items));
        }

        [Fact]
        public void RandomRunsExactlyTheLimitAndPausesAllWhenPaused()
        {
            var queue = Queue<IRandomWorkingQueueExecuter>(2);
            var items = Items(0, 0, 0, 0);
            queue.AddRange(items);
            queue.Start();
            Assert.Equal(2, items.Count(x => x.State == WorkingQueueState.Running));

            queue.Pause();
            Assert.All(items, x => Assert.Equal(WorkingQueueState.Paused, x.State));
        }

        [Fact]
        public void PriorityListHandlerReorders()
        {
            var handler = ElnolinContainer.Create().Get<IPriorityListHandler>();
            var items = Items(3, 2, 1);

            handler.IncreasePriority(items, items[2]);
            Assert.Equal(new[] { 3, 1, 2 }, items.Select(x => x.Priority));

            handler.DecreasePriority(items, items[0]);
            Assert.Equal(new[] { 2, 1, 3 }, items.Select(x => x.Priority));

            handler.SetHighestPriority(items, items[1]);
            handler.SetLowestPriority(items, items[2]);
            Assert.Equal(new[] { 2, 4, 1 }, items.Select(x => x.Priority));

            Assert.Equal(5, handler.GetNewHighestPriority(items));
            Assert.Equal(0, handler.GetNewLowestPriority(items));
            Assert.Equal(0, handler.GetNewHighestPriority(null));
            Assert.Throws<System.InvalidOperationException>(() => handler.IncreasePriority(items, new WorkItem()));
        }

        private class WorkItem : IPriorityWorkingQueueItem
        {
            private WorkingQueueState state = WorkingQueueState.Waiting;

            public event PropertyChangedEventHandler PropertyChanged;

            public string Name { get; set; }

            public int Priority { get; set; }

            public WorkingQueueState State
            {
                get => state;
                set
                {
                    state = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(State)));
                }
            }

            public void Start() => State = WorkingQueueState.Running;

            public void Pause() => State = WorkingQueueState.Paused;
        }
    }
}
