/*
 * Holds a source name and the StopOnValidationError flag, both fixed at construction, plus a list
 * of parameter descriptions.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Typhon.Neutron.Validation
{
	public class Validator
	{
		private bool _stopOnValidationError;
		private string _source;

		public Validator(string source, bool stopOnValidationError)
		{
			StopOnValidationError = stopOnValidationError;
			Source = source;
		}

		public bool StopOnValidationError { get; private set; }

		public string Source { get; private set; }
		public List<ValidatorParameterInfo> ParameterInfo { get; private set; }
	}
}
