namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationMinimum : ValidationRange
    {
        public override bool IsValid(object value)
        {
            var flag1 = MinimumIsPartOfTheRange == false && (double)value <= Minimum;

            if (flag1 || (double)value < Minimum)
            {
                return false;
            }
            return true;
        }
    }
}
