/*
 * Search operators And, Or and Near, valued zero to two.
 */
namespace TextSearch
{
	public enum SearchOperator
	{
		And,
		Or,
		Near
	}
}
