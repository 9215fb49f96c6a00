/*
 * A command that runs an asynchronous delegate and does not wait for it to finish. It is enabled
 * unless the optional check says no.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.Helper;

public sealed class SimpleAsyncCommand : ICommand
{
    private readonly Func<Task> execute;
    private readonly Func<bool>? canExecute;

    public SimpleAsyncCommand(Func<Task> execute, Func<bool>? canExecute = null)
    {
        this.execute = execute;
        this.canExecute = canExecute;
    }

    // canExecute only reads state fixed at construction, so it never changes
    public event EventHandler? CanExecuteChanged { add { } remove { } }

    public bool CanExecute(object? parameter) => canExecute?.Invoke() ?? true;

    /// <summary>
    /// async void: Execute returns at the first await, and an exception from the task is raised on
    /// the synchronization context, not to the caller.
    /// </summary>
    public async void Execute(object? parameter) => await execute();
}
