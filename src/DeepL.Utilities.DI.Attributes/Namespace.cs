// Imported by DeepL.Utilities.Shell's files, which use none of its types: the namespace only has to exist.
namespace DeepL.Utilities.DI.Attributes
{
}
