
/*
 * Holds optional Skip and Take paging counts, where null means no value was set.
 */
namespace Elnolin.Collections
{
    public class PagingResultOptions : IPagingResultOptions
    {
        private int? _skip;
        private int? _take;

        public int? Skip
        {
            get { return _skip; }
            set { _skip = value; }
        }

        public int? Take
        {
            get { return _take; }
            set { _take = value; }
        }
    }
}
