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
            var flag1 = MinimumIsPartOfTheRange == false && (double)value <= Minimum;
            var flag2 = MaxiumIsPartOfTheRange == false &&  (double)value >= Maximum;

            if (flag1 || flag2 || (double)value < Minimum || (double)value > Maximum)
            {
                return false;
            }
            return true;
        }
    }
}
