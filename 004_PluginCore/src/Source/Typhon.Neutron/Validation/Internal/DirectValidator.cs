using JetBrains.Annotations;

namespace Typhon.Neutron.Validation.Internal
{
	public class DirectValidator : BaseValidator
	{
		protected RequiredValidator RequiredValidator => null;

		public bool AllowEmptyStrings { get; set; } = true;

		public bool AllowDefaultStructValues { get; set; } = true;
	}
}
