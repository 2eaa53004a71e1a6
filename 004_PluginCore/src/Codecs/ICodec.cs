using System.IO;

namespace EMIALOGJFDCDFFMDLCDHMGOMGPCCODCGFMHM
{
	public interface ICodec
	{
		// Methods
		ICodec GetCodec(MemoryStream fromStream);
	}
}
