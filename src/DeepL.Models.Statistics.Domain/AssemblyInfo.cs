using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Models.Statistics.Domain.Tests")]

namespace DeepL.Models.Statistics.Domain;

internal class AssemblyInfo
{
}
