/*
 * Lower-bound check that uses ValidationRange's settings but ignores Maximum: with Minimum 0, the
 * value 0 fails unless MinimumIsPartOfTheRange is true, and -1 always fails.
 */
namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationMinimum : ValidationRange
    {
        public override bool IsValid(object value)
        {
            var atExcludedMinimum = MinimumIsPartOfTheRange == false && System.Convert.ToDouble(value) <= Minimum;

            if (atExcludedMinimum || System.Convert.ToDouble(value) < Minimum)
            {
                return false;
            }
            return true;
        }
    }
}
