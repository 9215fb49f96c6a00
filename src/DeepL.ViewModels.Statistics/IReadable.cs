namespace DeepL.ViewModels.Statistics;

// A value that can be read at any time (the latest one seen).
public interface IReadable<out T>
{
    T Value { get; }
}
