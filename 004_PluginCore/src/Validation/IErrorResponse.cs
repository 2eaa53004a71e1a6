/*
 * Validation contract that adds a settable error code.
 */
namespace Validation
{
	public interface IErrorResponse : global::Typhon.NorneDor.CustomAttributes.IValidation
	{
		global::Typhon.NorneDor.CustomAttributes.ErrorCode ErrorCode {
			get;
			set;
		}
	}
}
