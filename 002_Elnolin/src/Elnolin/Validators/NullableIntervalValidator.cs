/*
 * Applies interval validation to nullable values by passing only non-null ones to an inner
 * IntervalValidator, so a null value yields no error.
 */
using System;
using System.Collections.Generic;

using Elnolin.Data;
using Elnolin.ErrorDescriptions;

namespace Elnolin.Validators
{
	public class NullableIntervalValidator<T> : SyncBaseValidator<T?>
		where T : struct, IComparable<T>
	{
		private readonly IntervalValidator<T> validator;
		private Func<OutOfIntervalUserMessageArgs<T>, IUserMessage> userMessageFunction;

		public NullableIntervalValidator(Interval<T> interval)
		{
			validator = new IntervalValidator<T>(interval);
		}

		public Func<OutOfIntervalUserMessageArgs<T>, IUserMessage> UserMessageFunction
		{
			get { return userMessageFunction; }
			set { userMessageFunction = value; }
		}

		/// <summary>
		/// Must run after this validator's settings are assigned and before Validate, because the
		/// inner validator only sees the values copied here and later changes are not forwarded.
		/// </summary>
		public override void Initialize()
		{
			validator.PropertyName = PropertyName;
			validator.ErrorDescriptionId = ErrorDescriptionId;
			validator.ErrorResolvingScope = ErrorResolvingScope;
			validator.UserMessage = UserMessage;
			validator.UserMessageFunction = UserMessageFunction;
		}

		public override IEnumerable<ErrorDescription> Validate(T? data)
		{
			if (data != null)
			{
				foreach (var errorDescription in validator.Validate(data.Value))
				{
					yield return errorDescription;
				}
			}
		}
	}
}
