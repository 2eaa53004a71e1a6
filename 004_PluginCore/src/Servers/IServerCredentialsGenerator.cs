namespace DPCHHEIPMHGOEJMEGJEGPDCIMNBEMJKGPNMM
{
	public interface IServerCredentialsGenerator
	{
		// Methods
		IServerCredentials Generate();
	}
}
