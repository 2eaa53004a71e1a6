namespace BCJAOCIEINIDLICCEKIKGMPOJOKNKOIKLIKF
{
	public enum CompressionMethod
	{
		None
	}
}
