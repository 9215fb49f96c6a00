// Stand-in for CefSharp (not served): the browser, frame and host interfaces, and the stand-in's own implementations.
// The main frame records every script sent to it and runs none: evaluation answers Success = false with a message
// saying there is no script engine. The host keeps the preferences set on its request context.
using System.Collections.Generic;
using System.Threading.Tasks;
using CefSharp.Core;

namespace CefSharp
{
    public interface IWebBrowser
    {
        IBrowser? GetBrowser();
    }

    public interface IBrowser
    {
        IFrame MainFrame { get; }

        IBrowserHost GetHost();

        void Reload(bool ignoreCache);
    }

    public interface IFrame
    {
        bool IsValid { get; }

        bool IsMain { get; }

        Task<JavascriptResponse> EvaluateScriptAsync(string script);

        void ExecuteJavaScriptAsync(string code);
    }

    public interface IBrowserHost
    {
        IRequestContext RequestContext { get; }

        void WasHidden(bool hidden);
    }

    public interface IRequestContext : System.IDisposable
    {
        bool SetPreference(string name, object value, out string error);
    }

    public interface IBrowserSettings
    {
        uint BackgroundColor { get; set; }
    }

    public class JavascriptResponse
    {
        public string? Message { get; set; }

        public bool Success { get; set; }

        public object? Result { get; set; }
    }

    /// <summary>The stand-in browser core of one ChromiumWebBrowser.</summary>
    internal sealed class StandInBrowser : IBrowser
    {
        private readonly System.Action<bool> reload;
        private readonly StandInBrowserHost host = new();

        public StandInBrowser(System.Action<bool> reload)
        {
            this.reload = reload;
        }

        public StandInFrame Frame { get; } = new();

        public IFrame MainFrame => Frame;

        public IBrowserHost GetHost() => host;

        public void Reload(bool ignoreCache) => reload(ignoreCache);
    }

    internal sealed class StandInFrame : IFrame
    {
        internal const string NoScriptEngineMessage = "The CefSharp stand-in has no JavaScript engine; the script was not run.";

        private readonly List<string> scripts = new();

        public bool IsValid { get; internal set; } = true;

        public bool IsMain => true;

        public IReadOnlyList<string> Scripts
        {
            get
            {
                lock (scripts)
                    return scripts.ToArray();
            }
        }

        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            Record(script);
            return Task.FromResult(new JavascriptResponse { Success = false, Message = NoScriptEngineMessage });
        }

        public void ExecuteJavaScriptAsync(string code) => Record(code);

        private void Record(string script)
        {
            lock (scripts)
                scripts.Add(script);
        }
    }

    internal sealed class StandInBrowserHost : IBrowserHost
    {
        public IRequestContext RequestContext { get; } = new RequestContext();

        // Nothing is drawn, so hiding changes nothing.
        public void WasHidden(bool hidden)
        {
        }
    }

    internal sealed class StandInBrowserSettings : IBrowserSettings
    {
        public uint BackgroundColor { get; set; }
    }
}

namespace CefSharp.Core
{
    /// <summary>Keeps the preferences set; disposing it does not drop them (the context outlives the handle).</summary>
    public sealed class RequestContext : IRequestContext
    {
        private readonly Dictionary<string, object> preferences = new();

        public IReadOnlyDictionary<string, object> Preferences
        {
            get
            {
                lock (preferences)
                    return new Dictionary<string, object>(preferences);
            }
        }

        public bool SetPreference(string name, object value, out string error)
        {
            lock (preferences)
                preferences[name] = value;
            error = string.Empty;
            return true;
        }

        public void Dispose()
        {
        }
    }
}
