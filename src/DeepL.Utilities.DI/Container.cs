namespace DeepL.Utilities.DI;

// Target container of [RegisterTo]/[RegisterAndInitializeByContainer].
internal enum Container
{
    Main,
}
