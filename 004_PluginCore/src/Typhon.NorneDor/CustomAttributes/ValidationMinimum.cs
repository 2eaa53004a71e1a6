namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationMinimum : ValidationRange
    {
        public override bool IsValid(object value)
        {
            var flag1 = MinimumIsPartOfTheRange == false && System.Convert.ToDouble(value) <= Minimum;

            if (flag1 || System.Convert.ToDouble(value) < Minimum)
            {
                return false;
            }
            return true;
        }
    }
}
