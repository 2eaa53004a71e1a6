using System;
using System.Collections.Generic;

namespace Typhon.NorneDor.CustomAttributes
{
    /// <summary>
    /// An attribute that works on one property of the object it validates: <see cref="ContextProperty"/> is the
    /// property read, <see cref="PropertyName"/> the name its results report.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class PropertyContextAttribute : Attribute
    {
        public string ContextProperty { get; set; }

        public string PropertyName { get; set; }
    }

    public interface IValidation
    {
        List<ValidateResult> Validate(object data);
    }

    public class ValidateResult
    {
        public ValidateResult(ErrorCode errorCode, object value, string property)
        {
            ErrorCode = errorCode;
            Value = value;
            Property = property;
        }

        public ErrorCode ErrorCode { get; private set; }

        public object Value { get; private set; }

        public string Property { get; private set; }
    }

    public abstract class Validator<T> where T : class
    {
        public abstract List<ValidateResult> Validate(T data);
    }
}

namespace Typhon.NorneDor
{
    /// <summary>
    /// Base of the settings classes that <see cref="CustomAttributes.PluginConfigurationValidation"/> validates.
    /// </summary>
    public class PluginConfiguration
    {
    }

    /// <summary>
    /// Base of the handlers of a plug-in's configuration and settings.
    /// </summary>
    public abstract class ConfigurationHandlerBase
    {
    }

    public static class TypeExtensions
    {
        /// <summary>
        /// The default value of a type: null for reference types.
        /// </summary>
        public static object GetDefault(this Type type)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
