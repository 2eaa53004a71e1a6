/*
 * Carries only a list of sort descriptions, which stays null until set.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Elnolin.Collections
{
    public class SortDescriptionResultOptions : ISortDescriptionResultOptions
    {
        public List<SortDescription> SortDescriptions { get; set; }
    }
}
