/*
 * Settable filter flags for exclusion and grouping.
 */
namespace TextSearch
{
	public interface IFilterOptions
	{
		bool Exclude
		{
			get;
			set;
		}
		
		bool IsGrouped
		{
			get;
			set;
		}
	}
}
