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
            var atExcludedMinimum = MinimumIsPartOfTheRange == false && System.Convert.ToDouble(value) <= Minimum;
            var atExcludedMaximum = MaxiumIsPartOfTheRange == false &&  System.Convert.ToDouble(value) >= Maximum;

            // Example with Minimum 1 and Maximum 5, both flags false: 1 and 5 fail and 3 passes;
            // with both flags true, 1 and 5 pass too.
            if (atExcludedMinimum || atExcludedMaximum || System.Convert.ToDouble(value) < Minimum || System.Convert.ToDouble(value) > Maximum)
            {
                return false;
            }
            return true;
        }
    }
}
