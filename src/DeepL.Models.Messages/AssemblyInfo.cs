namespace DeepL.Models.Messages {
    internal class AssemblyInfo { }
}
