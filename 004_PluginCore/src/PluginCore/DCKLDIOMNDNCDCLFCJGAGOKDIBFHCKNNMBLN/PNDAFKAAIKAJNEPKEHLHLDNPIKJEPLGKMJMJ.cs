namespace DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN
{
	public interface IRemoteAddressProvider
	{
		string RemoteAddress
		{
			get;
		}
	}
}
