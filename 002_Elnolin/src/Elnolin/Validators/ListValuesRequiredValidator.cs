/*
 * Yields one error description when the validated list fails the ContainsData check, and nothing
 * otherwise.
 */
using System.Collections;
using System.Collections.Generic;

using Elnolin.ErrorDescriptions;
using Elnolin.Extension;

namespace Elnolin.Validators
{
	public class ListValuesRequiredValidator : SyncBaseValidator<IList>
	{
		public override IEnumerable<ErrorDescription> Validate(IList data)
		{
			if(!data.ContainsData())
			{
				// The id is converted to UpperCaseString, and the user message comes from
				// GetUserMessage, which receives this validator's optional message function.
				var errorDescription = new ErrorDescription
				{
					Id = (UpperCaseString)GetCombinedErrorDescriptionId(null),
					UserMessage = GetUserMessage(UserMessageFunction),
					ErrorResolvingScope = ErrorResolvingScope,
					DeveloperMessage = $@"Value of property '{PropertyName}' isn't list or is empty",
				};

				// Ties the error to the validated property name.
				errorDescription.AddProperty(PropertyName);

				yield return errorDescription;	
			}
		}

		public System.Func<IUserMessage> UserMessageFunction { get; set; }
  }
}
