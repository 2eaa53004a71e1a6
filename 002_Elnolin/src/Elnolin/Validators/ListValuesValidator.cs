/*
 * Checks that every element of a list appears among allowed values, yielding at most one error
 * description naming both the offending and the allowed values. The allowed values come from a
 * function invoked at validation time, and the user message from an optional function given both
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Elnolin.ErrorDescriptions;
using Elnolin.Extension;

namespace Elnolin.Validators
{
    public class ListValuesValidator<T> : SyncBaseValidator<List<T>>
    {
        private readonly Func<IEnumerable<T>> allowedValuesFunction;

        public ListValuesValidator([NotNull] Func<IEnumerable<T>> allowedValuesFunction)
        {
            this.allowedValuesFunction = allowedValuesFunction;
        }

        [CanBeNull]
        public Func<InvalidListValuesUserMessageArgs<T>, IUserMessage> UserMessageFunction
        {
            get;
            private set;
        }

        [NotNull]
        public override IEnumerable<ErrorDescription> Validate([CanBeNull] List<T> data)
        {
            if (data.ContainsData())
            {
                // Materialized once so the per-element lookup below does not call the function
                // repeatedly.
                var allowedValues = allowedValuesFunction().ToList();
                // Duplicates are kept: data [1, 5, 5] with allowed [1, 2] gives [5, 5].
                var notAllowedValues = data.Where(x => !allowedValues.Contains(x)).ToList();
                if (notAllowedValues.Count > 0)
                {
                    var args = new InvalidListValuesUserMessageArgs<T>(notAllowedValues, allowedValues);
                    var errorDescription = new ErrorDescription();
                    errorDescription.Id = GetCombinedErrorDescriptionId();
                    errorDescription.UserMessage = GetUserMessage(UserMessageFunction, args);
                    errorDescription.ErrorResolvingScope = ErrorResolvingScope;
                    errorDescription.DeveloperMessage = string.Format(
                        "Property '{0}' contains not allowed values. Not allowed values: '{1}'. Allowed values: '{2}'.",
                        PropertyName,
                        string.Join(", ",
                            args.NotAllowedValues.OrderBy(x => x).Select(x => "'" + x + "'")),
                        string.Join(", ",
                            args.AllowedValues.OrderBy(x => x).Select(x => "'" + x + "'")));
                    errorDescription.AddProperty(PropertyName);
                    // As an iterator, none of this runs until the result is enumerated.
                    yield return errorDescription;
                }
            }
        }
    }
}
