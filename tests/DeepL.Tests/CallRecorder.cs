using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace DeepL.Tests;

// Stands in for an interface whose class belongs to another job (or to a view): records every call
// and answers with default values (a completed task, false, null; another recorder for an interface: an observable
// that never emits).
internal class CallRecorder : DispatchProxy
{
    /// <summary>
    /// This list is also the lock for waiting. Recording a call and waking its waiters happen under
    /// the same lock, so NextCallAsync cannot miss a call made between its check and its
    /// registration.
    /// </summary>
    private readonly List<(string Name, object?[] Arguments)> calls = [];
    private readonly List<(string Name, TaskCompletionSource<object?[]> Call)> waiting = [];

    /// <summary>
    /// DispatchProxy needs T to be an interface and the proxy class to be non-sealed with a
    /// parameterless constructor, so CallRecorder must stay that way.
    /// </summary>
    public static T Create<T>() where T : class => DispatchProxy.Create<T, CallRecorder>();

    /// <summary>
    /// The cast works because every object made by Create derives from CallRecorder; any other
    /// object throws InvalidCastException.
    /// </summary>
    public static CallRecorder Of(object stand) => (CallRecorder)stand;

    public IReadOnlyList<object?[]> CallsOf(string name)
    {
        lock (calls)
        {
            return calls.Where(call => call.Name == name).Select(call => call.Arguments).ToList();
        }
    }

    // The arguments of the next call of the method (or of the first one already made).
    public Task<object?[]> NextCallAsync(string name)
    {
        lock (calls)
        {
            var made = calls.FirstOrDefault(call => call.Name == name);
            // A default tuple has a null Name, so a null Name means no call of that name was
            // recorded yet.
            if (made.Name is not null)
            {
                return Task.FromResult(made.Arguments);
            }

            // Invoke completes this task while holding the lock. Asynchronous continuations make
            // the waiting test resume elsewhere, not inside Invoke on the caller's thread.
            var call = new TaskCompletionSource<object?[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            waiting.Add((name, call));
            // If the call is never made, the test fails with a TimeoutException after 10 seconds
            // instead of hanging.
            return call.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }
    }

    protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
    {
        var method = targetMethod!;
        lock (calls)
        {
            // A parameterless call arrives with null args and is kept as an empty array.
            calls.Add((method.Name, args ?? []));
            // The loop runs over a copy because waiting is changed inside it. Every waiter for
            // this name gets the same arguments.
            foreach (var call in waiting.Where(call => call.Name == method.Name).ToList())
            {
                waiting.Remove(call);
                call.Call.SetResult(args ?? []);
            }
        }

        var type = method.ReturnType;
        if (type == typeof(void))
        {
            return null;
        }

        if (type == typeof(Task))
        {
            return Task.CompletedTask;
        }

        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
        {
            // A value type gets its default (Task<bool> gives false, Task<int> gives 0); a
            // reference type gets null.
            var result = type.GetGenericArguments()[0] is { IsValueType: true } valueType ? Activator.CreateInstance(valueType) : null;
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(null, [result]);
        }

        if (type.IsInterface)
        {
            // Each call returns a new recorder, so calls on the returned object are recorded there
            // and not in this recorder.
            return typeof(CallRecorder).GetMethod(nameof(Create))!.MakeGenericMethod(type).Invoke(null, null);
        }

        // Any other value type gets its default, and any other class gets null.
        return type.IsValueType ? Activator.CreateInstance(type) : null;
    }
}
