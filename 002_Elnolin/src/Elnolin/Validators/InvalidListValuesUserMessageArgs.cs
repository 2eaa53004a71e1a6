/*
 * Pairs the rejected and permitted values for a user message, wrapping each list in a
 * ReadOnlyCollection view that still reflects later changes to the caller's list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Elnolin.Validators
{
	public class InvalidListValuesUserMessageArgs<T>
	{
		public InvalidListValuesUserMessageArgs(List<T> notAllowedValues, List<T> allowedValues)
		{
			NotAllowedValues = new ReadOnlyCollection<T>(notAllowedValues);
			AllowedValues = new ReadOnlyCollection<T>(allowedValues);
		}

		public IReadOnlyCollection<T> NotAllowedValues { get; private set; }

		public IReadOnlyCollection<T> AllowedValues { get; private set; }
	}
}
