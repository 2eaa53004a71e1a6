/*
 * Supplies the current UTC time from the system clock through IDateTime.
 */
using System;

namespace Elnolin
{
    public class DotNetDateTime : IDateTime
    {
        public DateTime UtcNow
        {
            get
            {
                return DateTime.UtcNow;
            }
        }
    }
}
