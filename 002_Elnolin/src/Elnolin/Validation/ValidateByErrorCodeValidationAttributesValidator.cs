/*
 * Walks an object graph by reflection and turns ErrorCodeValidationAttribute failures on public
 * instance properties into results tagged with a dotted property path. The public Validate creates
 * one result list, and the private overload fills it recursively, descending into nested
 * IValidateByValidationAttributes values and, for properties marked ValidateListItems, into each
 * list element under an indexed path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Elnolin.Validation.DataAnnotations;

namespace Elnolin.Validation
{
	[Obsolete]
    public class ValidateByErrorCodeValidationAttributesValidator : ValidatorBase<IValidateByValidationAttributes>
    {
        public override List<ValidationResult> Validate(IValidateByValidationAttributes data)
        {
            List<ValidationResult> validationResults = new List<ValidationResult>();
            if (data == null)
            {
                return validationResults;
            }
            Validate(data, validationResults);
            return validationResults;
        }

        private void Validate(IValidateByValidationAttributes data, List<ValidationResult> results, string namePrefix = null)
        {
            Type type = data.GetType();
            // Only public, non-static readable properties are inspected, so private getters and
            // static properties are never read.
            List<PropertyInfo> properties = type.GetProperties().Where(x => x.CanRead && x.GetMethod != null && x.GetMethod.IsPublic && !x.GetMethod.IsStatic).ToList();
            foreach (PropertyInfo propertyInfo in properties)
            {
                List<Attribute> attributes = propertyInfo.GetCustomAttributes().ToList();
                object value = propertyInfo.GetValue(data);
                // Nested levels get a dotted path; for example, prefix "Order" and property
                // "Lines" give "Order.Lines".
                string propertyName = String.IsNullOrEmpty(namePrefix) ? propertyInfo.Name : $"{namePrefix}.{propertyInfo.Name}";
                foreach (Attribute attribute in attributes)
                {
                    ErrorCodeValidationAttribute validationAttribute = attribute as ErrorCodeValidationAttribute;
                    if (validationAttribute == null)
                    {
                        continue;
                    }
                    // Each attribute checks the property value itself; a null or empty result list
                    // means it passed.
                    List<ValidationResult> validationResults = validationAttribute.Validate(value);
                    if (validationResults == null || validationResults.Count == 0)
                    {
                        continue;
                    }
                    foreach (ValidationResult validationResult in validationResults)
                    {
                        // Only the error code is kept; any properties in the attribute's own
                        // result are replaced by this property's path.
                        results.Add(validationResult.ErrorCode, propertyName);
                    }
                }
                if (attributes.Any(x => x is ValidateListItemsAttribute))
                {
                    ValidateList(results, value, propertyName);
                }
                // A property value that can itself be validated is checked with this path as its
                // prefix, so results from every depth end up in the same list.
                IValidateByValidationAttributes validatable = value as IValidateByValidationAttributes;
                if (validatable != null)
                {
                    Validate(validatable, results, propertyName);
                }
            }
        }

        private void ValidateList(List<ValidationResult> results, object value, string propertyName)
        {
            // Values that are not an IList, including null, are skipped, and elements that cannot
            // be validated are skipped one by one.
            IList valueList = value as IList;
            if (valueList == null)
            {
                return;
            }
            for (int i = 0; i < valueList.Count; i++)
            {
                IValidateByValidationAttributes toValidate = valueList[i] as IValidateByValidationAttributes;
                if (toValidate == null)
                {
                    continue;
                }
                // Element paths carry the index, so item 2 of "Order.Lines" becomes
                // "Order.Lines[2]".
                Validate(toValidate, results, $"{propertyName}[{i}]");
            }
        }
    }
}
