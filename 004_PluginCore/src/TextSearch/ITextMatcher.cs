/*
 * Contract that matches text against a query and builds an SQL parameter from the two.
 */
namespace TextSearch
{
	public interface ITextMatcher
	{
		string ToSqlParameter(string text, string query);
		
		bool HasMatch(string text, string query);
	}
}
