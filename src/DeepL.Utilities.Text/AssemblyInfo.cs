namespace DeepL.Utilities.Text;

class AssemblyInfo { }
