/*
 * Random number contract with bounded and unbounded integer draws and a double draw.
 */
namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface IRandom
	{
		// Methods
		int Next(int maxValue);
		int Next(int minValue, int maxValue);
		int Next();
		double NextDouble();
	}
}
