namespace BCHNIILJJKPCEIBKDPEGEEBKOALOPPEMLPJJ
{
	public interface IConnectionStringProvider
	{
		string ConnectionString
		{
			get;
		}
	}
}
