/*
 * Contract that produces a .NET ICryptoTransform from a MemoryStream.
 */
using System.IO;
using System.Security.Cryptography;

namespace Codecs
{
	public interface ICryptoTransformGenerator
	{
		// Methods
		ICryptoTransform Generate(MemoryStream fromStream);
	}
}
