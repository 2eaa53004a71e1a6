/*
 * Checks a string's length against a minimum and a maximum fixed at construction, and reports at
 * most one error, either too short or too long. GetErrorDescription builds that error from the
 * combined id, the resolving scope, a user message made by the matching settable function, and a
 * developer message that names the property.
 */
namespace Elnolin.Validators
{
    using Elnolin.Data;
    using Elnolin.ErrorDescriptions;
    using System;
    using System.Collections.Generic;

    public class StringLengthValidator : SyncBaseValidator<string>
    {
        private readonly int expectedMinLength;
        private readonly int expectedMaxLength;
        private Func<InvalidStringLengthUserMessageArgs, IUserMessage> tooLongUserMessageFunction;
        private Func<InvalidStringLengthUserMessageArgs, IUserMessage> tooShortUserMessageFunction;

        public StringLengthValidator(int minLength, int maxLength)
        {
            this.expectedMinLength = minLength;
            this.expectedMaxLength = maxLength;
        }

        public Func<InvalidStringLengthUserMessageArgs, IUserMessage> TooLongUserMessageFunction
        {
            get { return this.tooLongUserMessageFunction; }
            set { this.tooLongUserMessageFunction = value; }
        }

        public Func<InvalidStringLengthUserMessageArgs, IUserMessage> TooShortUserMessageFunction
        {
            get { return this.tooShortUserMessageFunction; }
            set { this.tooShortUserMessageFunction = value; }
        }

        /// <summary>
        /// Validate is an iterator, so nothing is checked until the result is enumerated, and the
        /// message functions and property name in effect at that time are used.
        /// </summary>
        public override IEnumerable<ErrorDescription> Validate(string data)
        {
            // Null counts as length 0, so with a minimum above 0 a null string is reported as too
            // short.
            int currentLength = data == null ? 0 : data.Length;

            // A length equal to either bound passes: with 3 and 10, "ab" is too short (expected 3,
            // have 2) and an 11-character string is too long.
            if (currentLength < this.expectedMinLength)
            {
                yield return this.GetErrorDescription(this.expectedMinLength, currentLength, this.TooShortUserMessageFunction);
            }
            else if (currentLength > this.expectedMaxLength)
            {
                yield return this.GetErrorDescription(this.expectedMaxLength, currentLength, this.TooLongUserMessageFunction);
            }
        }

        private ErrorDescription GetErrorDescription(int expectedLength, int currentLength, Func<InvalidStringLengthUserMessageArgs, IUserMessage> userMessageFunction)
        {
            var userMessageArgs = new InvalidStringLengthUserMessageArgs();

            userMessageArgs.ExpectedLength = expectedLength;
            userMessageArgs.CurrentLength = currentLength;

            var description = new ErrorDescription();

            description.Id = (UpperCaseString)this.GetCombinedErrorDescriptionId(null);

            description.UserMessage = this.GetUserMessage(userMessageFunction, userMessageArgs);

            description.ErrorResolvingScope = this.ErrorResolvingScope;

            // Short or long is chosen by comparing the current length with the expected one; for
            // expected 10 and current 12 this reads "invalid long length. Expected Length 10, have
            // 12".
            description.DeveloperMessage = string.Format("Property {0} has an {1} length. Expected Length {2}, have {3}",
                                                                 this.PropertyName,
                                                                 currentLength < expectedLength ? "invalid short" : "invalid long",
                                                                 expectedLength,
                                                                 currentLength);

            description.AddProperty(this.PropertyName);

            return description;
        }
    }
}
