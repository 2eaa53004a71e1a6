/*
 * Marks a property with the converter type used for its string value, validating that type when
 * the attribute is constructed.
 */
using System;
using System.Reflection;

namespace Elnolin.Converters
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class StringValueConverterAttribute : Attribute
    {
        /// <summary>
        /// Underlying <see cref="IStringValueConverter"/>
        /// </summary>
        public Type Type { get; private set; }



        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="stringValueConverterType"></param>
        public StringValueConverterAttribute(Type stringValueConverterType)
        {
            if (stringValueConverterType == null)
                throw new ArgumentNullException(nameof(stringValueConverterType));

            var type = stringValueConverterType.GetTypeInfo();
            // Interfaces and abstract classes are rejected, since a converter must be
            // instantiable. Attribute constructors run when the attribute is read through
            // reflection, so this error appears then, not at compile time.
            if (!type.IsClass || type.IsAbstract)
            {
                throw new Exception("Type not valid. " + stringValueConverterType.FullName + " is not a valid " + nameof(IStringValueConverter) + "");
            }

            if (!typeof(IStringValueConverter).GetTypeInfo().IsAssignableFrom(type))
            {
                throw new Exception("Type not valid. " + stringValueConverterType.FullName + " does not implement " + nameof(IStringValueConverter) + "");
            }

            this.Type = stringValueConverterType;
        }
    }
}
