/*
 * Validates a PluginConfiguration tree. The typed Validate walks each readable public property,
 * descends into list elements that are themselves PluginConfiguration, and runs every IValidation
 * attribute on the property against the owning object. All findings go into one shared list.
 * Property names carry the path from the root, with bracketed indexes for list elements, so nested
 * failures can be located. DataValidation adapts the typed Validator to the untyped IValidation
 * interface.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Elnolin.Validators;

namespace Typhon.NorneDor.CustomAttributes
{
    /// <summary>
    /// Validator
    /// </summary>
    public abstract class DataValidation<T> : Validator<T>, IValidation where T : class
    {
        /// <summary>
        /// Validate
        /// </summary>
        public List<ValidateResult> Validate(object data)
        {
            // The cast to Validator<T> picks the typed overload instead of recursing into this
            // method; the cast to T throws when data is not a T, and null stays null.
            return ((Validator<T>)this).Validate((T)data);
        }
    }

    public class PluginConfigurationValidation : DataValidation<PluginConfiguration>
    {
        /// <summary>
        /// Validate
        /// </summary>
        public override List<ValidateResult> Validate(PluginConfiguration data)
        {
            List<ValidateResult> results = new List<ValidateResult>();

            // A null prefix marks the top level; recursive calls pass the path built so far.
            Validate(data, results, null);

            return results;
        }

        /// <summary>
        /// Validate
        /// </summary>
        private void Validate(PluginConfiguration data, List<ValidateResult> results, string namePrefix)
        {
            PropertyInfo[] properties = data.GetType().GetProperties()
                .Where(x => x.CanRead)
                .ToArray();

            foreach (PropertyInfo property in properties)
            {
                var value = property.GetValue(data, null);

                // Runs before the attribute checks, so results from nested list elements come
                // ahead of this property's own results.
                ValidateList(results, value, namePrefix.AppendSubPropertyName(property.Name));

                //Custom validatiors
                var validationCustomAttribute = property.GetCustomAttributes()
                    .Where(x => x is IValidation)
                    .Cast<IValidation>()
                    .ToList();

                foreach (var attribute in validationCustomAttribute)
                {
                    // Each attribute gets the whole object, not the property value, because it
                    // reads its own ContextProperty; the names it returns are prefixed with the
                    // current path.
                    results.AddRange(attribute.Validate(data).Select(x => new ValidateResult(x.ErrorCode, x.Value, namePrefix.AppendSubPropertyName(x.Property))));
                }
            }
        }

        /// <summary>
        /// ValidateList
        /// </summary>
        private void ValidateList(List<ValidateResult> results, object value, string propertyName)
        {
            // Only IList values are descended into; null and other enumerables are skipped.
            if (!(value is IList list))
                return;

            foreach (var item in list)
            {
                // Elements that are not PluginConfiguration, nulls included, are skipped; the
                // others are validated recursively under the list's path plus the index from
                // IndexOf.
                var element = item as PluginConfiguration;

                if (element != null)
                    Validate(element, results, propertyName + '[' + list.IndexOf(item) + ']');
            }
        }
    }
}
