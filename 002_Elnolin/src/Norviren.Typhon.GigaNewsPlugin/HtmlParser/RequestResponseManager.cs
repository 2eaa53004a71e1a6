using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;


namespace Norviren.Typhon.GigaNewsPlugin.HtmlParser
{
    public class RequestResponseManager
    {
        public async Task<HttpResponseMessage> GetHttpResponseMessageWithCookies(string url,
            CookieContainer container, string username, string password, int timeOutInSec)
        {
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                return null;
            }
            var baseAddress = new Uri(url);
            CookieContainer cookieContainer = container ?? new CookieContainer();
            using (var handler = new HttpClientHandler
            {
                CookieContainer = cookieContainer,
                AllowAutoRedirect = false
            })
            {
                using (var client = new HttpClient(handler) { BaseAddress = baseAddress })
                {
                    var content = new FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>(Constant.Parameters.UserName, username),
                        new KeyValuePair<string, string>(Constant.Parameters.Password, password),
                        new KeyValuePair<string, string>(Constant.Parameters.Enter, "Gir"),
                        new KeyValuePair<string, string>(Constant.Parameters.Answer, string.Empty)
                    });
                    client.Timeout = TimeSpan.FromSeconds(timeOutInSec);
                    try
                    {
                        HttpResponseMessage response = await client.PostAsync(baseAddress, content);
                        return response;
                    }
                    catch (TaskCanceledException)
                    {
                        return null;
                    }
                }
            }
        }

        public CookieContainer GetCookies(HttpResponseMessage response)
        {
            var cookieContainer = new CookieContainer();
            if (response != null)
            {
                foreach (var header in response.Headers)
                {
                    if (header.Key.ToLower().Contains("set-cookie"))
                    {
                        foreach (var value in header.Value)
                        {
                            var attributes = value.Split(';');
                            Cookie cookie = new Cookie();
                            foreach (var attribute in attributes)
                            {
                                var pair = attribute.Split(new[] { '=' }, 2);
                                if (pair.Length == 2)
                                {
                                    if (cookie.Name.Length == 0)
                                    {
                                        cookie.Name = pair[0].Trim();
                                        cookie.Value = pair[1].Trim();
                                    }
                                    else if (pair[0].Contains("path"))
                                    {
                                        cookie.Path = pair[1].Trim();
                                    }
                                    else if (pair[0].Contains("domain"))
                                    {
                                        cookie.Domain = pair[1].Trim();
                                    }
                                }
                            }
                            if (cookie.Domain.Length == 0)
                                cookie.Domain = response.RequestMessage.RequestUri.Host;
                            cookieContainer.Add(cookie);
                        }
                    }
                }
            }
            return cookieContainer;
        }

        public async Task<string> GetHtml(HttpResponseMessage response)
        {
            if (response == null)
            {
                return string.Empty;
            }
            if (response.IsSuccessStatusCode)
            {
                response.EnsureSuccessStatusCode();
                HttpContent content = response.Content;
                string html = await content.ReadAsStringAsync();
                return html;
            }
            return string.Empty;
        }

        public bool CloseAccount(string url)
        {
            var baseAddress = new Uri(url);
            var request = (HttpWebRequest)WebRequest.Create(baseAddress);
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                    return response.StatusCode == HttpStatusCode.OK;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
