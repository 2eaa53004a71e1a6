/*
 * Message object wrapping the trace info of a validation that succeeded.
 */
using System;

namespace Elnolin.Validation
{
	[Obsolete]
	public class ValidationSucceedMessage
    {
        public ValidationSucceedMessage(ValidationTraceInfo info)
        {
            Info = info;
        }

        public ValidationTraceInfo Info { get; private set; }
    }
}
