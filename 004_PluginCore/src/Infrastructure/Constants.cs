/*
 * Groups shared constants under nested classes; Defaults declares no members.
 */
namespace Infrastructure
{
	public static class Constants
	{
		public static class Defaults
		{
		}
	}
}
