// Stand-in for CefSharp (not served): the DevTools protocol client. There is no document: every call answers an empty
// result (node id 0, as DevTools does for "not found").
using System;
using System.Threading.Tasks;
using CefSharp.DevTools.DOM;

namespace CefSharp.DevTools
{
    public sealed class DevToolsClient : IDisposable
    {
        internal DevToolsClient()
        {
        }

        public DOMClient DOM { get; } = new();

        public void Dispose()
        {
        }
    }

    public class DevToolsMethodResponse
    {
    }
}

namespace CefSharp.DevTools.DOM
{
    public sealed class DOMClient
    {
        internal DOMClient()
        {
        }

        public Task<GetDocumentResponse> GetDocumentAsync() => Task.FromResult(new GetDocumentResponse());

        public Task<QuerySelectorResponse> QuerySelectorAsync(int nodeId, string selector) =>
            Task.FromResult(new QuerySelectorResponse());

        public Task<DevToolsMethodResponse> SetFileInputFilesAsync(string[] files, int? nodeId) =>
            Task.FromResult(new DevToolsMethodResponse());
    }

    public class Node
    {
        public int NodeId { get; init; }
    }

    public class GetDocumentResponse
    {
        public Node Root { get; init; } = new();
    }

    public class QuerySelectorResponse
    {
        public int NodeId { get; init; }
    }
}
