/*
 * Builds the error description for a value outside an interval. The argument type carries the
 * interval and the offending value to both the developer text and the user-message callback.
 */
using System;
using Elnolin.Data;
using Elnolin.ErrorDescriptions;

namespace Elnolin.Validators
{
	public class OutOfIntervalUserMessageArgs<T>
	{
		public OutOfIntervalUserMessageArgs(Interval<T> interval, T currentValue)
		{
			CurrentValue = currentValue;
			Interval = interval;
		}

		public Interval<T> Interval { get; private set; }

		public T CurrentValue { get; private set; }
	}

	public static class OutOfIntervalErrorDescriptionProvider
	{
		public static ErrorDescription CreateErrorDescription<T>(string propertyName, OutOfIntervalUserMessageArgs<T> args, string errorDescriptionId, ErrorResolvingScope errorResolvingScope, IUserMessage userMessage, Func<OutOfIntervalUserMessageArgs<T>, IUserMessage> userMessageFunction)
		{
			// The user message comes from the function when it is set and returns non-null, else
			// from the given message, else from the default internal error message. Bounds print
			// in interval notation, so 0 against (0, 10] reads "out of the interval (0, 10]".
			var errorDescription = new ErrorDescription
			{
				Id = errorDescriptionId,
				UserMessage = (userMessageFunction == null ? null : userMessageFunction(args)) ?? userMessage ?? ErrorDescription.DefaultInternalApplicationErrorUserMessage,
				ErrorResolvingScope = errorResolvingScope,
				DeveloperMessage = string.Format("The value '{0}' of property '{1}' is out of the interval {2}{3}, {4}{5}.",
					args.CurrentValue, propertyName,
					args.Interval.StartEndpoint.IsInclusive ? "[" : "(", args.Interval.StartEndpoint.Value,
					args.Interval.EndEndpoint.Value, args.Interval.EndEndpoint.IsInclusive ? "]" : ")")
			};

			errorDescription.AddProperty(propertyName);

			return errorDescription;
		}
	}
}
