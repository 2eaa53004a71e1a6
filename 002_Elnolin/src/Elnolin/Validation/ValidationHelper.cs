/*
 * Works like InterfaceValidator but uses the interfaces of the compile-time type TType rather than
 * the runtime type, resolving each registered IValidator of an interface from the IoC container
 * and merging their results.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Elnolin.InversionOfControl;

namespace Elnolin.Validation
{
	[Obsolete]
	public static class ValidationHelper
    {
        public static List<ValidationResult> ValidateDirectInterfaces<TType>(TType data)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            // Null data is not checked here and is passed to each validator unchanged.
            foreach (Type typeInterface in typeof(TType).GetTypeInfo().ImplementedInterfaces)
            {
                Type fullValidatorType = typeof(IValidator<>).MakeGenericType(typeInterface);
                if (IoC.Current.IsRegistered(fullValidatorType))
                {
                    IValidator validator = (IValidator)IoC.Current.Get(fullValidatorType);
                    validationResults.AddRange(validator.Validate(data));
                }
            }
            return validationResults;
        }
    }
}
