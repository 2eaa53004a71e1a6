/*
 * Message object wrapping the trace info of a validation that failed.
 */
using System;

namespace Elnolin.Validation
{
	[Obsolete]
	public class ValidationFailedMessage
    {
        public ValidationFailedMessage(ValidationTraceInfo info)
        {
            Info = info;
        }

        public ValidationTraceInfo Info { get; private set; }
    }
}
