/*
 * A command that runs an action. It is enabled unless the optional check says no, and it never
 * raises CanExecuteChanged.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.Helper;

public sealed class SimpleCommand : ICommand
{
    private readonly Action execute;
    private readonly Func<bool>? canExecute;

    public SimpleCommand(Action execute, Func<bool>? canExecute = null)
    {
        this.execute = execute;
        this.canExecute = canExecute;
    }

    // canExecute only reads state fixed at construction, so it never changes
    public event EventHandler? CanExecuteChanged { add { } remove { } }

    /// <summary>
    /// With no check given, the command is always enabled.
    /// </summary>
    public bool CanExecute(object? parameter) => canExecute?.Invoke() ?? true;

    public void Execute(object? parameter) => execute();
}
