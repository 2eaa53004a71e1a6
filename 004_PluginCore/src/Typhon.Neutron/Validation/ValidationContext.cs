/*
 * Wraps a Validator settings object, set once and exposed as Info.
 */
namespace Typhon.Neutron.Validation
{
	public class ValidationContext
	{
		private Validator _instance;

		public ValidationContext(Validator info)
		{
			Info = info;
		}

		public Validator Info { get; private set; }
	}
}
