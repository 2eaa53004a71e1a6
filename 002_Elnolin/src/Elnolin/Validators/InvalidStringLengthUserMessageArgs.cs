/*
 * Settable pair of expected and current string lengths for a user message.
 */
namespace Elnolin.Validators
{
	public class InvalidStringLengthUserMessageArgs
	{
		public int ExpectedLength { get; set; }
		public int CurrentLength { get; set; }
	}
}
