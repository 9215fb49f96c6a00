/*
 * A doc-trans request handler that adds nothing to the shared base behaviour and exists so DI can
 * resolve it by its own interface.
 */
using CefSharp;
using DeepL.Utilities.DI;
using DeepL.Views.Browser;

namespace DeepL.Views.DocTrans.Browser;

public interface IDocTransRequestHandler : IDeepLRequestHandler;

[Injectable(Lifetime = Lifetime.Singleton)]
internal sealed class DocTransRequestHandler : AbstractDeepLRequestHandler, IDocTransRequestHandler
{
}
