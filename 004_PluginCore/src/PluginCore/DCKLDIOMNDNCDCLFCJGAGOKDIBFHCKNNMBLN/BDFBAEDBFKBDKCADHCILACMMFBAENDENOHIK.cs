namespace DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN
{
	public interface IHostNameProvider
	{
		string HostName
		{
			get;
		}
	}
}
