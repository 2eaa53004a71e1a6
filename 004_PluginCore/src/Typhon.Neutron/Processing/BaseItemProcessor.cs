/*
 * Moves pending items to Working without letting the working count exceed the parallel limit.
 * Pending items are queued in list order up to the free slots. When running, pending items whose
 * sources match a reference of any retriever plugin are also appended, once each.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;
using Norviren.Typhon.NorneDor.Logging;

namespace Typhon.Neutron.Processing
{
	public class BaseItemProcessor : ProcessorBase, IItemProcessor
	{
		private readonly object _data = new object();

		public BaseItemProcessor([NotNull] ILogger logger)
		{
			this.Logger = logger;
		}

		public virtual void ProceedItems(
			[NotNull] ObservableCollection<IItem> items,
			int maxParallelWorkingItems,
			bool isRunning)
		{
			int nworking = items.Count(x => x.Status == ItemStatus.Working);
			var todo = items.Where(x => x.Status == ItemStatus.Pending)
					.Take(maxParallelWorkingItems - nworking)
					.ToList();
			if (isRunning)
				foreach (var item in items
					.Where(x => x.Status == ItemStatus.Pending)
					.ToList())
				foreach (var plugin in CoreBridge.Plugins.OfType<IRetriever>())
					foreach (var text in item.Sources)
					foreach (var reference in plugin.References
						.Where(x => x.Match(text)))
					if (todo.All(x => x != item))
						todo.Add(item);
			// With a limit of 4 and 1 item working, only the first 3 queued items are promoted;
			// nothing changes when isRunning is false.
			if (isRunning)
				foreach (var item in todo.Take(maxParallelWorkingItems - nworking))
					item.Status = ItemStatus.Working;
		}
	}
}
