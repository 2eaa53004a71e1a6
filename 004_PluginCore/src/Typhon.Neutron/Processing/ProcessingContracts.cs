using System.Collections.Generic;
using System.Collections.ObjectModel;
using Norviren.Typhon.NorneDor.Logging;

namespace Typhon.Neutron.Processing
{
	public enum ItemStatus
	{
		Pending,
		Working,
		Finished
	}

	/// <summary>
	/// A work item: its status and the texts (subjects, names) it is found under.
	/// </summary>
	public interface IItem
	{
		ItemStatus Status { get; set; }

		List<string> Sources { get; }
	}

	public interface IItemProcessor
	{
		void ProceedItems(ObservableCollection<IItem> items, int maxParallelWorkingItems, bool isRunning);
	}

	public abstract class ProcessorBase
	{
		protected ILogger Logger { get; set; }
	}

	/// <summary>
	/// A plug-in that retrieves the items whose texts match one of its references.
	/// </summary>
	public interface IRetriever
	{
		IEnumerable<IReference> References { get; }
	}

	public interface IReference
	{
		bool Match(string text);
	}

	/// <summary>
	/// The plug-ins the host has loaded, as the host hands them to the core.
	/// </summary>
	public static class CoreBridge
	{
		public static List<object> Plugins { get; } = new List<object>();
	}
}
