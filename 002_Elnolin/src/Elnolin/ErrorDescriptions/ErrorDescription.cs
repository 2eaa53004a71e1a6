/*
 * Describes one error by id, developer text, user message, resolving scope and affected property
 * names; new instances start with in-house scope and the shared fallback message.
 */
using System.Collections.Generic;

namespace Elnolin.ErrorDescriptions
{
    public class ErrorDescription
    {
        /// <summary>
        /// The resource text is looked up only when a message is requested, for the culture passed
        /// in; the constructor copies this reference, so reassigning it affects only instances
        /// built later.
        /// </summary>
        public static IUserMessage DefaultInternalApplicationErrorUserMessage { get; set; } = new LazyEvaluationUserMessage((ci) => Elnolin.Properties.UserErrorMessages.ResourceManager.GetString("InternalApplicationError", ci));

        public ErrorDescription()
        {
            ErrorResolvingScope = ErrorResolvingScope.Inhouse;
            UserMessage = DefaultInternalApplicationErrorUserMessage;
        }

        public UpperCaseString Id { get; set; }
        public IUserMessage UserMessage { get; set; }
        public string DeveloperMessage { get; set; }
        public ErrorResolvingScope ErrorResolvingScope { get; set; }
        
        public List<string> Properties { get; set; }

        

    }
}
