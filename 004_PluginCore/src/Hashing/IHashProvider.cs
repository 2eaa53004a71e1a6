/*
 * Contract that computes a string hash from either text or a raw byte array.
 */
namespace Hashing
{
	public interface IHashProvider
	{
		string ComputeHash(string text);
		
		string ComputeHash(byte[] data);
	}
}
