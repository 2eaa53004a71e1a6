/*
 * Contract for a unit of work whose Run method receives a cancellation token.
 */
using System.Threading;

namespace ApplicationTasks
{
	public interface IApplicationTask
	{
		void Run(CancellationToken cancellationToken);
	}
}
