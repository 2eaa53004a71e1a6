/*
 * IUserMessage that returns the same stored string for every culture, using the text as given with
 * no lookup.
 */
using System.Globalization;

namespace Elnolin.ErrorDescriptions
{
    public class DirectUserMessage : IUserMessage
    {
        private readonly string localizedMessage;

        public DirectUserMessage(string localizedMessage)
        {
            this.localizedMessage = localizedMessage;
        }

        #region IUserMessage Members

        /// <summary>
        /// cultureInfo is not read, so any culture, including null, gets the stored text back
        /// unchanged, even when that text is null.
        /// </summary>
        public string GetLocalizedMessage(CultureInfo cultureInfo)
        {
            return localizedMessage;
        }

        #endregion
    }
}
