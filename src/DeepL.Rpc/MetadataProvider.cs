/*
 * Builds gRPC request metadata anew on every read of Metadata. Each common request header is
 * copied in, and x-deepl-options is added only when the server is not Live and the option holds
 * non-blank text.
 */
using DeepL.Models.App;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.RequestHeader;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using Grpc.Core;

namespace DeepL.Rpc;

// The common request headers (app and installation) and, against a non-live server, the developer's
// X-DeepL-Options. The user is identified by the access token the channel's HttpClient adds.
internal sealed class MetadataProvider : IMetadataProvider, IContainerInstance
{
    private readonly ICommonRequestHeaderProvider commonRequestHeaderProvider;
    private readonly IReadDeveloperOptions developerOptions;
    private readonly IServerInformation serverInformation;

    public MetadataProvider(
        IAppInfo appInfo,
        ICommonRequestHeaderProvider commonRequestHeaderProvider,
        ICurrentUser currentUser,
        IReadDeveloperOptions developerOptions,
        IServerInformation serverInformation)
    {
        this.commonRequestHeaderProvider = commonRequestHeaderProvider;
        this.developerOptions = developerOptions;
        this.serverInformation = serverInformation;
    }

    public Metadata Metadata
    {
        get
        {
            // A new Metadata on each read lets callers add entries without affecting anyone else's
            // copy.
            var metadata = new Metadata();
            foreach (var header in commonRequestHeaderProvider.CommonRequestHeaders)
            {
                metadata.Add(header.Key, header.Value);
            }

            if (serverInformation.Server != RouteServer.Live && !string.IsNullOrWhiteSpace(developerOptions.XDeepLOptions))
            {
                metadata.Add("x-deepl-options", developerOptions.XDeepLOptions);
            }

            return metadata;
        }
    }

    public Metadata WithEntry(Metadata.Entry entry)
    {
        // Starts from a fresh copy, so the extra entry appears only in the returned metadata.
        // Metadata holds a list of entries, so a repeated key is added alongside the existing one
        // rather than replacing it.
        var metadata = Metadata;
        metadata.Add(entry);
        return metadata;
    }
}
