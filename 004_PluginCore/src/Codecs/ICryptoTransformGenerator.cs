using System.IO;
using System.Security.Cryptography;

namespace EMIALOGJFDCDFFMDLCDHMGOMGPCCODCGFMHM
{
	public interface ICryptoTransformGenerator
	{
		// Methods
		ICryptoTransform Generate(MemoryStream fromStream);
	}
}
