using System;
using System.ComponentModel;
using System.Security.Authentication;

namespace HINCBEDINDBODAMJCBFOCBMFOAANJILOMLHL
{
	[Flags]
	public enum SslOptions
	{
		[Description("None")]
		None
	}
}
