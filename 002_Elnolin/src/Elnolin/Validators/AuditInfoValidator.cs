/*
 * Checks an AuditInfo and returns one null-reference error description for each missing part: the
 * whole object, an empty Process, an empty Originator or a null IpAddress. The constructor
 * resolves the three property names from lambda expressions once, and Validate appends each to
 * PropertyName so every error points at its sub-property. A null object returns a single error at
 * once. Otherwise all three checks run and their errors add up in one list.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using Elnolin.Audit;
using Elnolin.ErrorDescriptions;
using Elnolin.Extension;

namespace Elnolin.Validators
{
	public class AuditInfoValidator : SyncBaseValidator<AuditInfo>
	{
		private readonly string ipAddressPropertyName;
		private readonly string originatorPropertyName;
		private readonly string processPropertyName;

		public AuditInfoValidator()
		{
			ipAddressPropertyName = PropertyNameSelector.GetPropertyName((AuditInfo a) => a.IpAddress);
			originatorPropertyName = PropertyNameSelector.GetPropertyName((AuditInfo a) => a.Originator);
			processPropertyName = PropertyNameSelector.GetPropertyName((AuditInfo a) => a.Process);
		}

		public override IEnumerable<ErrorDescription> Validate(AuditInfo data)
		{
			var result = new List<ErrorDescription>();

			if (data == null)
			{
				result.Add(NullReferenceErrorDescriptionProvider.CreateErrorDescription(PropertyName, GetCombinedErrorDescriptionId(null)));

				return result;
			}

			if (string.IsNullOrEmpty(data.Process))
			{
				result.Add(NullReferenceErrorDescriptionProvider.CreateErrorDescription(PropertyName.AppendSubPropertyName(processPropertyName), GetCombinedErrorDescriptionId(null)));
			}

			if (string.IsNullOrEmpty(data.Originator))
			{
				result.Add(NullReferenceErrorDescriptionProvider.CreateErrorDescription(PropertyName.AppendSubPropertyName(originatorPropertyName), GetCombinedErrorDescriptionId(null)));
			}

			// IpAddress is only tested for null, while Process and Originator are also rejected
			// when empty.
			if (data.IpAddress == null)
			{
				result.Add(NullReferenceErrorDescriptionProvider.CreateErrorDescription(PropertyName.AppendSubPropertyName(ipAddressPropertyName), GetCombinedErrorDescriptionId(null)));
			}

			return result;
		}
	}
}
