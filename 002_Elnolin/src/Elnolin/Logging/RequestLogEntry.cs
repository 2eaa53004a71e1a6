/*
 * Holds one HTTP request's log data and formats it as a single line for text logs.
 */
using Elnolin.ErrorDescriptions;

namespace Elnolin.Logging
{
    public class RequestLogEntry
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

        public override string ToString()
        {
            // The line gives protocol, method, url and duration, then hostname, IP, username,
            // status code and user agent inside the brackets; null strings print as empty.
            return
                string.Format(
                    "{0} {1} {2}, duration: {3}ms [{4} : {5} : {6} : {7} : {8}]",
                    Protocol, Method, Url, DurationInMilliseconds, Hostname, IpAddress, Username, Statuscode, Useragent);
        }
    }
}
