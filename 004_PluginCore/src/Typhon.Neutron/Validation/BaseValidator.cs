/*
 * Base type that keeps the Validator settings it is given, exposed read-only as Info.
 */
namespace Typhon.Neutron.Validation
{
	public class BaseValidator
	{
		private Validator _instance;

		public BaseValidator(Validator info)
		{
			Info = info;
		}

		public Validator Info { get; private set; }
	}
}
