/*
 * Contract for starting application tasks on threads and stopping all of them within a timeout.
 */
namespace ApplicationTasks
{
	public interface ITaskRunner
	{
		void StartThread(IApplicationTask applicationTask);
		
		void StopAllTasks(int timeout);
	}
}
