namespace DeepL.Models.Write;

/// <summary>
/// Abstraction for providing write style information.
/// </summary>
public interface IWriteStyleInfoProvider
{
    /// <summary>
    /// Gets all available write styles.
    /// </summary>
    /// <returns>An enumerable of all available write styles.</returns>
    IEnumerable<WriteStyle> GetWriteStyles();

    /// <summary>
    /// Gets all available write style scopes.
    /// </summary>
    /// <returns>An enumerable of all write style scopes.</returns>
    IEnumerable<WriteStyleScope> GetWriteStyleScopes();

    /// <summary>
    /// Gets all available write styles along with their styleValue, description and write style scope.
    /// </summary>
    /// <returns>An enumerable of write style info.</returns>
    IEnumerable<WriteStyleInfo> GetWriteStyleInfos();

    /// <summary>
    /// Gets all available write styles for a given scope along with their description.
    /// </summary>
    /// <param name="scope">The write style scope.</param>
    /// <returns>An enumerable of write styles with their description.</returns>
    IEnumerable<WriteStyleInfo> GetWriteStyleInfos(WriteStyleScope scope);

    /// <summary>
    /// Gets the write style info for a given write style.
    /// </summary>
    /// <param name="style">The given write style</param>
    /// <returns>The write style info providing the display name and identifier for the given write style.</returns>
    WriteStyleInfo GetWriteStyleInfo(WriteStyle style);
}
