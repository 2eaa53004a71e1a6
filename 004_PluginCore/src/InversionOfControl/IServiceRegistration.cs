/*
 * Contract exposing the service type of a registration.
 */
using System;

namespace InversionOfControl
{
	public interface IServiceRegistration
	{
		// Accessors
		Type ServiceType
		{
			get;
		}
	}
}
