namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationMaximum : ValidationRange
    {
        public override bool IsValid(object value)
        {
            var flag2 = MaxiumIsPartOfTheRange == false &&  System.Convert.ToDouble(value) >= Maximum;

            if (flag2 || System.Convert.ToDouble(value) > Maximum)
            {
                return false;
            }
            return true;
        }
    }
}
