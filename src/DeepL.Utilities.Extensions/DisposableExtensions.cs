/*
 * Registers a disposable with a CompositeDisposable and returns it, allowing inline use.
 */
using System.Reactive.Disposables;

namespace DeepL.Utilities.Extensions;

public static class DisposableExtensions
{
    public static T DisposeLaterBy<T>(this T disposable, CompositeDisposable compositeDisposable)
        where T : IDisposable
    {
        compositeDisposable.Add(disposable);
        return disposable;
    }
}
