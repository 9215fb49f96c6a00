namespace DeepL.Utilities.Process
{
    class AssemblyInfo
    {
    }
}
