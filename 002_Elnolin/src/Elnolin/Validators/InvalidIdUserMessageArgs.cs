/*
 * Carries the single integer id passed to an invalid-id user message.
 */
namespace Elnolin.Validators
{
	public class InvalidIdUserMessageArgs
	{
		public InvalidIdUserMessageArgs(int id)
		{
			Id = id;
		}

		public int Id { get; private set; }
	}
}
