// Stand-in for NanoByte.Common (not served): the project imports NanoByte.Common.Values without using any of
// its members; this empty marker only makes that namespace exist.
namespace NanoByte.Common.Values;

internal static class ValuesNamespace
{
}
