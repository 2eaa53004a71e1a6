using System;

namespace DOBBJJPKENBIHFOHPLKIJKOICEPIOFBOKJDI
{
	public interface IInstanceInitializer
	{
		// Methods
		bool CanHandleType(Type serviceType);
		void InitializeInstance(object instance);
	}
}
