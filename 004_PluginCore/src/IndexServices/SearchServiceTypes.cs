namespace IndexServices
{
	// Results and options of the search and account services; their content is the remote service's.
	public class FilegroupDetails
	{
	}

	public class FilegroupPage
	{
	}

	public enum SearchMode
	{
	}

	public class ServiceTestResult
	{
	}

	public enum AccountStatus
	{
	}
}
