using Grpc.Core;

namespace DeepL.Rpc;

// The headers sent along with the gRPC calls of the app.
public interface IMetadataProvider
{
    Metadata Metadata { get; }

    // A copy of Metadata with the entry added.
    Metadata WithEntry(Metadata.Entry entry);
}
