/*
 * Checks a comparable value against a fixed interval and yields at most one out-of-interval error
 * description. The shared provider builds that error from this validator's name, id, scope, user
 * message and optional message function.
 */
using System;
using System.Collections.Generic;

using Elnolin.Data;
using Elnolin.ErrorDescriptions;

namespace Elnolin.Validators
{
	public class IntervalValidator<T> : SyncBaseValidator<T>
		where T : IComparable<T>
	{
		private readonly Interval<T> interval;
		private Func<OutOfIntervalUserMessageArgs<T>, IUserMessage> userMessageFunction;

		public IntervalValidator(Interval<T> interval)
		{
			this.interval = interval;
		}

		public Func<OutOfIntervalUserMessageArgs<T>, IUserMessage> UserMessageFunction
		{
			get { return userMessageFunction; }
			set { userMessageFunction = value; }
		}

		public override IEnumerable<ErrorDescription> Validate(T data)
		{
			// A null value always fails. For (0, 10], data 0 gives 0.CompareTo(0) = 0 > -1 and
			// fails, while data 10 gives 10.CompareTo(10) = 0 < 0, which is false, so it passes.
			if (data == null || interval.StartEndpoint.Value.CompareTo(data) > (interval.StartEndpoint.IsInclusive ? 0 : -1) || interval.EndEndpoint.Value.CompareTo(data) < (interval.EndEndpoint.IsInclusive ? 0 : 1))
			{
				yield return OutOfIntervalErrorDescriptionProvider.CreateErrorDescription(PropertyName, new OutOfIntervalUserMessageArgs<T>(interval, data), GetCombinedErrorDescriptionId(null), ErrorResolvingScope, UserMessage, UserMessageFunction);
			}
		}
	}
}
