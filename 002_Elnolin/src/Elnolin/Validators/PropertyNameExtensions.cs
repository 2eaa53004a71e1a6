namespace Elnolin.Validators;
using System;

/// <summary>
/// Property name extensions
/// </summary>
public static class PropertyNameExtensions
{
    /// <summary>
    /// Appends the sub property name.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="subPropertyName">Name of the sub property.</param>
    public static string AppendSubPropertyName(this string propertyName, string subPropertyName)
	{
        // Null and empty count as missing. ("Options","Skip") gives "Options.Skip", ("","Skip")
        // gives "Skip", and (null,null) gives null rather than an empty string.
        var hasPropertyName = !String.IsNullOrEmpty(propertyName);
        var hasSubPropertyName = !String.IsNullOrEmpty(subPropertyName);

        if (!hasPropertyName && !hasSubPropertyName)
        {
            return null;
        }

        if(hasPropertyName && hasSubPropertyName)
		{
            return $"{propertyName}.{subPropertyName}";
		}

        if(!hasSubPropertyName)
        {
            return propertyName;
        }

        return subPropertyName;
    }
}
