/*
 * Exception that carries an application ErrorCode alongside the usual message and inner exception;
 * every constructor sets ErrorCode, which callers can only read.
 */
using System;

namespace Infrastructure
{
    public class ApplicationErrorException : Exception
	{
		public global::Typhon.NorneDor.CustomAttributes.ErrorCode ErrorCode { get; private set; }

		/// <summary>
		/// Builds the ErrorCode from a numeric id and an optional tag; the base message stays the
		/// default one.
		/// </summary>
		public ApplicationErrorException(int errorCodeId, object tag = null)
		{
			ErrorCode = new global::Typhon.NorneDor.CustomAttributes.ErrorCode(errorCodeId, tag);
		}

		public ApplicationErrorException(global::Typhon.NorneDor.CustomAttributes.ErrorCode errorCode)
		{
			ErrorCode = errorCode;
		}

		public ApplicationErrorException(global::Typhon.NorneDor.CustomAttributes.ErrorCode errorCode, string message)
			: base(message)
		{
			ErrorCode = errorCode;
		}

		public ApplicationErrorException(global::Typhon.NorneDor.CustomAttributes.ErrorCode errorCode, string message, Exception innerException)
			: base(message, innerException)
		{
			ErrorCode = errorCode;
		}
	}
}
