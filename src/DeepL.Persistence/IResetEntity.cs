namespace DeepL.Persistence;

// Puts the repository's entity back to its defaults and saves it.
public interface IResetEntity<T>
{
    void ResetEntity();
}
