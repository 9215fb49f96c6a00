namespace DeepL.Utilities.Environment;

class AssemblyInfo
{
}
