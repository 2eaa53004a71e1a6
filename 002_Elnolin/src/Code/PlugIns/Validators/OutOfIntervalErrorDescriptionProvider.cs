using Elnolin.Data;

namespace Elnolin.Validators
{
	public class OutOfIntervalUserMessageArgs<T>
	{
		public OutOfIntervalUserMessageArgs(Interval<T> interval, T currentValue)
		{
			CurrentValue = currentValue;
			Interval = interval;
		}

		public Interval<T> Interval { get; private set; }

		public T CurrentValue { get; private set; }
	}
}
