using System;
using System.Runtime.CompilerServices;

namespace Infrastructure
{
    public class ApplicationErrorException : Exception
	{
		public global::Typhon.NorneDor.CustomAttributes.ErrorCode ErrorCode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationErrorException(int errorCodeId, object tag = null)
		{
			ErrorCode = new global::Typhon.NorneDor.CustomAttributes.ErrorCode(errorCodeId, tag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationErrorException(global::Typhon.NorneDor.CustomAttributes.ErrorCode errorCode)
		{
			ErrorCode = errorCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationErrorException(global::Typhon.NorneDor.CustomAttributes.ErrorCode errorCode, string message)
			: base(message)
		{
			ErrorCode = errorCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationErrorException(global::Typhon.NorneDor.CustomAttributes.ErrorCode errorCode, string message, Exception innerException)
			: base(message, innerException)
		{
			ErrorCode = errorCode;
		}
	}
}
