namespace DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN
{
	public interface IInitializable
	{
		void Initialize();
	}
}
