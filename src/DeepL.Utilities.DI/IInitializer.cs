namespace DeepL.Utilities.DI;

// The container calls Initialize() right after constructing the instance.
public interface IInitializer
{
    void Initialize();
}
