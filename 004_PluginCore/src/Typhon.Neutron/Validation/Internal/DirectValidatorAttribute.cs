/*
 * Marker attribute for properties; it carries no data of its own.
 */
using System;

namespace Typhon.Neutron.Validation.Internal
{
	[AttributeUsage(AttributeTargets.Property)]
	public class DirectValidatorAttribute : Attribute
	{

	}
}
