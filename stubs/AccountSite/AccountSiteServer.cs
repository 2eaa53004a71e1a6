// Stand-in for the GigaNews provider's account site (https://ssl.gigahost.dk), which cannot be had here.
// Written from the plug-in's calls, not from the real site: the login form sets a session cookie, the account
// page shows the session's account volumes in the table the plug-in's parser reads, logout ends the session.
// Accounts come from a data file of lines "user;password;volume at start;volume at end".
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace AccountSite
{
    public class AccountSiteServer : IDisposable
    {
        public const string LoginPath = "/folder/anvendelsen";
        public const string AccountPath = "/folder/main";
        public const string LogoutPath = "/logout/";
        private const string SessionCookie = "session";

        private readonly Dictionary<string, Account> accounts;
        private readonly ConcurrentDictionary<string, Account> sessions = new ConcurrentDictionary<string, Account>();
        private readonly HttpListener listener = new HttpListener();

        public AccountSiteServer(string accountsFile, int port)
        {
            accounts = File.ReadAllLines(accountsFile)
                .Where(line => line.Trim().Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split(';'))
                .ToDictionary(x => x[0], x => new Account(x[0], x[1], x[2], x[3]));
            Address = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Address + "/");
        }

        public string Address { get; }

        public int SessionCount => sessions.Count;

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception) when (!listener.IsListening)
                    {
                        return;
                    }
                    Handle(context);
                }
            });
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var session = request.Cookies[SessionCookie]?.Value;
            switch (request.Url.AbsolutePath)
            {
                case LoginPath when request.HttpMethod == "POST":
                    var form = ReadForm(request);
                    if (form.TryGetValue("username", out var user) && accounts.TryGetValue(user, out var account)
                        && form.TryGetValue("password", out var password) && account.Password == password)
                    {
                        var id = Guid.NewGuid().ToString("N");
                        sessions[id] = account;
                        response.AddHeader("Set-Cookie", $"{SessionCookie}={id}; path=/; HttpOnly");
                        response.RedirectLocation = AccountPath;
                        Reply(response, HttpStatusCode.Found, string.Empty);
                    }
                    else
                    {
                        Reply(response, HttpStatusCode.Unauthorized, "Wrong user name or password.");
                    }
                    break;
                case AccountPath:
                    if (session != null && sessions.TryGetValue(session, out var loggedIn))
                    {
                        Reply(response, HttpStatusCode.OK, AccountPage(loggedIn));
                    }
                    else
                    {
                        Reply(response, HttpStatusCode.Forbidden, "Not logged in.");
                    }
                    break;
                case LogoutPath:
                    if (session != null)
                    {
                        sessions.TryRemove(session, out _);
                    }
                    Reply(response, HttpStatusCode.OK, "Logged out.");
                    break;
                default:
                    Reply(response, HttpStatusCode.NotFound, "Not found.");
                    break;
            }
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return reader.ReadToEnd().Split('&', StringSplitOptions.RemoveEmptyEntries)
                    .Select(pair => pair.Split('='))
                    .ToDictionary(x => WebUtility.UrlDecode(x[0]), x => x.Length > 1 ? WebUtility.UrlDecode(x[1]) : string.Empty);
            }
        }

        private static string AccountPage(Account account)
        {
            return "<html><head><title>Pricing Presentation</title></head><body>" +
                   "<div class=\"page-content\"><h1>Pricing Presentation</h1><p>" + WebUtility.HtmlEncode(account.User) + "</p>" +
                   "<table class=\"tablesorter\"><tr>" +
                   "<td>Başlangıç " + account.Start.ToString(CultureInfo.InvariantCulture) + "</td>" +
                   "<td>Bitiş " + account.End.ToString(CultureInfo.InvariantCulture) + "</td>" +
                   "</tr></table></div></body></html>";
        }

        private static void Reply(HttpListenerResponse response, HttpStatusCode status, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            response.StatusCode = (int)status;
            response.ContentType = "text/html; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private class Account
        {
            public Account(string user, string password, string start, string end)
            {
                User = user;
                Password = password;
                Start = double.Parse(start, CultureInfo.InvariantCulture);
                End = double.Parse(end, CultureInfo.InvariantCulture);
            }

            public string User { get; }
            public string Password { get; }
            public double Start { get; }
            public double End { get; }
        }
    }
}
