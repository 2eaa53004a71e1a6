/*
 * Enumeration of compression methods; None is its only member and has the value zero.
 */
namespace Compression
{
	public enum CompressionMethod
	{
		None
	}
}
