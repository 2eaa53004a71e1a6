namespace DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN
{
	public interface IRefreshable
	{
		void Refresh();
	}
}
