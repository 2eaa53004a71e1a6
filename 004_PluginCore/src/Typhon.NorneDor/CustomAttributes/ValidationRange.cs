namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationRange : ValidationBaseAttribute
    {
        public double Maximum { get; set; }

        public bool MaxiumIsPartOfTheRange { get; set; } = false;
        public double Minimum { get; set; }
        public bool MinimumIsPartOfTheRange { get; set; } = false;

        public override bool IsValid(object value)
        {
            var flag1 = MinimumIsPartOfTheRange == false && System.Convert.ToDouble(value) <= Minimum;
            var flag2 = MaxiumIsPartOfTheRange == false &&  System.Convert.ToDouble(value) >= Maximum;

            if (flag1 || flag2 || System.Convert.ToDouble(value) < Minimum || System.Convert.ToDouble(value) > Maximum)
            {
                return false;
            }
            return true;
        }
    }
}
