/*
 * Exception that carries a list of error descriptions, created empty by the constructor and filled
 * by callers before it is thrown.
 */
using System;
using System.Collections.Generic;

namespace Elnolin.ErrorDescriptions
{
    public class ErrorDescriptionException : Exception
    {
        public ErrorDescriptionException()
        {
            ErrorDescriptions = new List<ErrorDescription>();
        }

        public List<ErrorDescription> ErrorDescriptions { get; private set; }

        private static Func<ErrorDescription,string> str = x =>string.Format("[{0}]: {1}", x.DeveloperMessage, x.Id);  
    }
}
