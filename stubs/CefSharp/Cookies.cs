// Stand-in for CefSharp (not served): cookies and the cookie manager. There is one process-wide store (the global
// cookie manager, also returned for each browser); it keeps the cookies set until DeleteCookies. A cookie with the same
// domain, name and path replaces the earlier one.
using System;
using System.Collections.Generic;
using CefSharp.Enums;

namespace CefSharp
{
    public class Cookie
    {
        public string Name { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;

        public string Domain { get; set; } = string.Empty;

        public string Path { get; set; } = string.Empty;

        public bool Secure { get; set; }

        public bool HttpOnly { get; set; }

        public DateTime? Expires { get; set; }

        public CookieSameSite SameSite { get; set; }
    }

    public interface ICookieManager : IDisposable
    {
        bool SetCookie(string url, Cookie cookie);

        bool DeleteCookies();
    }
}

namespace CefSharp.Enums
{
    public enum CookieSameSite
    {
        Unspecified,
        NoRestriction,
        LaxMode,
        StrictMode
    }
}

namespace CefSharp.Core
{
    public sealed class CookieManager : ICookieManager
    {
        private readonly List<Cookie> cookies = new();

        public IReadOnlyList<Cookie> Cookies
        {
            get
            {
                lock (cookies)
                    return cookies.ToArray();
            }
        }

        /// <summary>False for a URL that is not absolute, as CEF refuses an invalid URL.</summary>
        public bool SetCookie(string url, Cookie cookie)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out _))
                return false;
            lock (cookies)
            {
                cookies.RemoveAll(c => c.Domain == cookie.Domain && c.Name == cookie.Name && c.Path == cookie.Path);
                cookies.Add(cookie);
            }
            return true;
        }

        public bool DeleteCookies()
        {
            lock (cookies)
                cookies.Clear();
            return true;
        }

        // The store outlives the handle.
        public void Dispose()
        {
        }
    }
}
