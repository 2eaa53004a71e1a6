/*
 * User message that hands text lookup to a supplied culture-to-string function and calls it anew
 * on each request, so the text follows the culture passed in.
 */
using System;
using System.Globalization;

namespace Elnolin.ErrorDescriptions
{
    public class LazyEvaluationUserMessage : IUserMessage
    {
        private readonly Func<CultureInfo, string> messageEvaluationFunction;

        public LazyEvaluationUserMessage(
            Func<CultureInfo, string> messageEvaluationFunction)
        {
            this.messageEvaluationFunction = messageEvaluationFunction;
        }

        public string GetLocalizedMessage(CultureInfo cultureInfo)
        {
            return messageEvaluationFunction(cultureInfo);
        }
    }
}
