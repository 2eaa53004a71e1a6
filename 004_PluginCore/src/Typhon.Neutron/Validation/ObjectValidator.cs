/*
 * Validates an object by letting RecurseValidate fill a fresh result list, so each call returns
 * its own list.
 */
using System.Collections.Generic;

namespace Typhon.Neutron.Validation
{
	public class ObjectValidator : ValidatorBase
	{
		public ObjectValidator()
		{
		}

		public List<ValidationResult> Validate(object data)
		{
			List<ValidationResult> results = new List<ValidationResult>();
			RecurseValidate(data, results);
			return results;
		}
	}
}
