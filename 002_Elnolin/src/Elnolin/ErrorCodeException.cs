using Elnolin.Validation;
using System;
using System.Runtime.CompilerServices;

namespace Elnolin
{
    [Obsolete]
    public class ErrorCodeException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCodeException(int errorCodeId, object tag = null)
        {
            this.ErrorCode = new Elnolin.Validation.ErrorCode(errorCodeId, tag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCodeException(ErrorCode errorCode)
        {
            this.ErrorCode = errorCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCodeException(ErrorCode errorCode, string message)
            : base(message)
        {
            this.ErrorCode = errorCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorCodeException(ErrorCode errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
        }


        public ErrorCode ErrorCode { get; private set; }
    }
}
