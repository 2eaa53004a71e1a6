using System;
using System.Runtime.CompilerServices;

namespace Infrastructure
{
    public class ApplicationErrorException : Exception
	{
		public ErrorCodes.ErrorCode ErrorCode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationErrorException(int errorCodeId, object tag = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationErrorException(ErrorCodes.ErrorCode errorCode)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationErrorException(ErrorCodes.ErrorCode errorCode, string message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationErrorException(ErrorCodes.ErrorCode errorCode, string message, Exception innerException)
		{
		}
	}
}
