using System;

namespace DOBBJJPKENBIHFOHPLKIJKOICEPIOFBOKJDI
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
