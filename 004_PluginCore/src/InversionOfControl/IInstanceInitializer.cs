/*
 * Contract that reports whether it handles a service type and initializes instances.
 */
using System;

namespace InversionOfControl
{
	public interface IInstanceInitializer
	{
		// Methods
		bool CanHandleType(Type serviceType);
		void InitializeInstance(object instance);
	}
}
