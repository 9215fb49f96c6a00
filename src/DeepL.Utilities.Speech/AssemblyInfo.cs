namespace DeepL.Utilities.Speech;

internal class AssemblyInfo
{
}
