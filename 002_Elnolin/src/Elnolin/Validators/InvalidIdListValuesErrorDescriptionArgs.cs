/*
 * Holds the rejected integer ids for an error description; the caller's list is stored unwrapped,
 * so later changes to it show through.
 */
using System.Collections.Generic;


using Elnolin.Extension;

namespace Elnolin.Validators
{
	public class InvalidIdListValuesErrorDescriptionArgs
	{
		public InvalidIdListValuesErrorDescriptionArgs(List<int> notAllowedValues)
		{
			NotAllowedValues = notAllowedValues;
		}

		public IReadOnlyCollection<int> NotAllowedValues { get; private set; }
	}
}
