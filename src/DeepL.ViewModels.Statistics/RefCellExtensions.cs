namespace DeepL.ViewModels.Statistics;

public static class RefCellExtensions
{
    // Keeps the cell at the latest value the source emitted; dispose to stop.
    public static IDisposable Manifest<T>(this IObservable<T> source, RefCell<T> cell) =>
        source.Subscribe(value => cell.Value = value);
}
