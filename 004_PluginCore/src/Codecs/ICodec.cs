/*
 * Contract that returns an ICodec when given a MemoryStream.
 */
using System.IO;

namespace Codecs
{
	public interface ICodec
	{
		// Methods
		ICodec GetCodec(MemoryStream fromStream);
	}
}
