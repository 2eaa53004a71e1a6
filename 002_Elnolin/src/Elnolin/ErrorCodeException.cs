/*
 * Exception that carries an ErrorCode. It is marked Obsolete, so code referring to it gets a
 * compiler warning.
 */
using Elnolin.Validation;
using System;

namespace Elnolin
{
    [Obsolete]
    public class ErrorCodeException : Exception
    {
        /// <summary>
        /// Builds the ErrorCode from the id and optional tag. This constructor and the next keep
        /// the base Exception's default message.
        /// </summary>
        public ErrorCodeException(int errorCodeId, object tag = null)
        {
            this.ErrorCode = new Elnolin.Validation.ErrorCode(errorCodeId, tag);
        }

        public ErrorCodeException(ErrorCode errorCode)
        {
            this.ErrorCode = errorCode;
        }

        public ErrorCodeException(ErrorCode errorCode, string message)
            : base(message)
        {
            this.ErrorCode = errorCode;
        }

        public ErrorCodeException(ErrorCode errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
        }


        public ErrorCode ErrorCode { get; private set; }
    }
}
