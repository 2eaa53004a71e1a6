/*
 * Upper-bound check that uses ValidationRange's settings but ignores Minimum: with Maximum 10, the
 * value 10 fails unless MaxiumIsPartOfTheRange is true, and 11 always fails.
 */
namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationMaximum : ValidationRange
    {
        public override bool IsValid(object value)
        {
            var atExcludedMaximum = MaxiumIsPartOfTheRange == false &&  System.Convert.ToDouble(value) >= Maximum;

            if (atExcludedMaximum || System.Convert.ToDouble(value) > Maximum)
            {
                return false;
            }
            return true;
        }
    }
}
