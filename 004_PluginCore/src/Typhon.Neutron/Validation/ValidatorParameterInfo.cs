/*
 * Describes one validated parameter. Its name and value are fixed at construction, while the
 * validator name, its results and the ignored flag can be set later.
 */
using System.Collections.Generic;

namespace Typhon.Neutron.Validation
{
	public class ValidatorParameterInfo
	{
		private string _name;
		private object _value;
		private string _validator;
		private bool _ignored;

		public ValidatorParameterInfo(string name, object value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; private set; }
		public object Value { get; private set; }
		public string Validator { get; set; }
		public List<ValidationResult> ValidationResults { get; set; }
		public bool Ignored { get; set; }
	}
}
