namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationMaximum : ValidationRange
    {
        public override bool IsValid(object value)
        {
            var flag2 = MaxiumIsPartOfTheRange == false &&  (double)value >= Maximum;

            if (flag2 || (double)value > Maximum)
            {
                return false;
            }
            return true;
        }
    }
}
