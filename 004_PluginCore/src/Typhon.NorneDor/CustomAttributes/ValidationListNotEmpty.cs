/*
 * Accepts a value only when it is enumerable and yields at least one non-null element; null,
 * non-enumerable and all-null collections fail.
 */
using System.Collections;
using System.Linq;

namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationListNotEmpty : ValidationBaseAttribute
    {
        public override bool IsValid(object value)
        {
            var list = value as IEnumerable;

            return list != null && list.Cast<object>().Any(x => x != null);
        }
    }
}
