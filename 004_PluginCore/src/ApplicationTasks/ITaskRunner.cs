namespace DCMPMIFDNNKFAHMFGLEEHAMENGHPFFFDAAKO
{
	public interface ITaskRunner
	{
		void StartThread(IApplicationTask applicationTask);
		
		void StopAllTasks(int timeout);
	}
}
