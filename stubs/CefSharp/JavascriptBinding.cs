// Stand-in for CefSharp (not served): binding .NET objects for JavaScript. The repository keeps each registered object
// with its options, readable back by name; with no script engine, nothing ever calls into them.
using System;
using System.Collections.Generic;
using CefSharp.JavascriptBinding;
using CefSharp.ModelBinding;

namespace CefSharp
{
    public class BindingOptions
    {
        public IBinder? Binder { get; set; }

        public IMethodInterceptor? MethodInterceptor { get; set; }
    }

    public interface IJavascriptObjectRepository
    {
        void Register(string name, object objectToBind, BindingOptions? options);
    }
}

namespace CefSharp.Internals
{
    public sealed record RegisteredJavascriptObject(object Value, BindingOptions? Options);

    public sealed class JavascriptObjectRepository : IJavascriptObjectRepository
    {
        private readonly Dictionary<string, RegisteredJavascriptObject> objects = new();

        public IReadOnlyDictionary<string, RegisteredJavascriptObject> Objects
        {
            get
            {
                lock (objects)
                    return new Dictionary<string, RegisteredJavascriptObject>(objects);
            }
        }

        public void Register(string name, object objectToBind, BindingOptions? options)
        {
            lock (objects)
                objects[name] = new RegisteredJavascriptObject(objectToBind, options);
        }
    }
}

namespace CefSharp.ModelBinding
{
    public interface IBinder
    {
    }

    public class DefaultBinder : IBinder
    {
        /// <summary>
        /// The name converter is dropped, while CefSharp's DefaultBinder uses it to map JavaScript
        /// property names to .NET members when binding.
        /// </summary>
        public DefaultBinder(IJavascriptNameConverter? javascriptNameConverter)
        {
        }
    }

    public interface IMethodInterceptor
    {
        object Intercept(Func<object[], object> method, object[] parameters, string methodName);
    }
}

namespace CefSharp.JavascriptBinding
{
    public interface IJavascriptNameConverter
    {
    }
}
