/*
 * Carries the details of one request as settable properties and renders the method, URL and status
 * code as a short line of text.
 */
namespace Norviren.Typhon.Client.DataAccessLayer.Common.Logging
{
    public class TyphonRequestLogData
    {
        public string Username { get; set; }
        public string Url { get; set; }
        public string Method { get; set; }
        public int DurationInMilliseconds { get; set; }
        public string Useragent { get; set; }
        public string IpAddress { get; set; }
        public string Hostname { get; set; }
        public string Protocol { get; set; }
        public int Statuscode { get; set; }

        /// <summary>
        /// For example, Method "GET", Url "/api/items" and Statuscode 200 give "GET: /api/items.
        /// Status code: 200"; a null string shows as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}. Status code: {2}", Method, Url, Statuscode);
        }
    }
}
