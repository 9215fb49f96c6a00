/*
 * Reactive helpers: mapping to Unit, filtering nulls, awaiting the next item, throttling by the
 * first item in a window, and turning property-change and collection-change events into
 * observables. The event-based helpers attach their handler when subscribed and detach it when the
 * subscription is disposed.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;

namespace DeepL.Utilities.Extensions;

public static class ObservableExtensions
{
    public static void OnNextUnit(this IObserver<Unit> observer) => observer.OnNext(Unit.Default);

    public static IObservable<Unit> SelectUnit<T>(this IObservable<T> source) => source.Select(_ => Unit.Default);

    public static IObservable<T> WhereNotNull<T>(this IObservable<T?> source)
        where T : class
        => source.Where(value => value is not null).Select(value => value!);

    /// <summary>
    /// Completes with the first item. If the source ends without one, FirstAsync faults the task
    /// with InvalidOperationException. Cancelling the token cancels the task.
    /// </summary>
    public static Task<T> NextAsync<T>(this IObservable<T> source, CancellationToken cancellationToken)
        => source.FirstAsync().ToTask(cancellationToken);

    /// <summary>Emits an item, then drops every item that arrives within <paramref name="interval"/> after it.</summary>
    public static IObservable<T> ThrottleFirst<T>(this IObservable<T> source, TimeSpan interval)
    {
        // Defer gives each subscriber its own lastEmitted, so separate subscriptions never share a
        // window.
        return Observable.Defer(() =>
        {
            long? lastEmitted = null;
            return source.Where(_ =>
            {
                var now = Stopwatch.GetTimestamp();
                // Dropped items do not move the window. With a 1 s interval and items at 0, 0.4
                // and 1.2 s, the first is kept, 0.4 is dropped and 1.2 is kept.
                if (lastEmitted is { } last && Stopwatch.GetElapsedTime(last, now) < interval)
                {
                    return false;
                }

                lastEmitted = now;
                return true;
            });
        });
    }

    /// <summary>Names of the changed properties among <paramref name="propertyNames"/>; every change if none is given.</summary>
    public static IObservable<string> ObserveProperty(this INotifyPropertyChanged source, params string[] propertyNames)
    {
        return Observable
            .FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                handler => source.PropertyChanged += handler,
                handler => source.PropertyChanged -= handler)
            .Select(e => e.EventArgs.PropertyName ?? string.Empty)
            .Where(name => propertyNames.Length == 0 || propertyNames.Contains(name));
    }

    public static IObservable<string> ObserveProperty<TSource, TProperty>(this TSource source, Expression<Func<TSource, TProperty>> property)
        where TSource : INotifyPropertyChanged
    {
        // Unwraps a conversion around the member access, as in x => (object)x.Count, to reach the
        // member itself.
        var body = property.Body is UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked } convert
            ? convert.Operand
            : property.Body;

        // Anything other than a member access, such as x => x.ToString(), is rejected. For x =>
        // x.A.B, the name observed is B.
        if (body is not MemberExpression member)
        {
            throw new ArgumentException($"Expression '{property}' does not select a property.", nameof(property));
        }

        return source.ObserveProperty(member.Member.Name);
    }

    public static IObservable<NotifyCollectionChangedEventArgs> ObserveCollectionChanges(this INotifyCollectionChanged source)
    {
        return Observable
            .FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                handler => source.CollectionChanged += handler,
                handler => source.CollectionChanged -= handler)
            .Select(e => e.EventArgs);
    }

    /// <summary>
    /// Looks up the event by name through reflection when subscribed.
    /// </summary>
    public static IObservable<EventPattern<TEventArgs>> FromEventPattern<TEventArgs>(this object target, string eventName)
        => Observable.FromEventPattern<TEventArgs>(target, eventName);
}
