namespace DeepL.ViewModels.Statistics;

// A mutable cell holding the latest value; read through IReadable<T>.
public sealed class RefCell<T>(T initialValue) : IReadable<T>
{
    public T Value { get; set; } = initialValue;
}
