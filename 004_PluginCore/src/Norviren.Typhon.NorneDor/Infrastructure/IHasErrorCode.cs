/*
 * Contract for objects that carry a settable error code.
 */
namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface IHasErrorCode
	{
		global::Typhon.NorneDor.CustomAttributes.ErrorCode ErrorCode
		{
			get;
			set;
		}
	}
}
