/*
 * SimpleCommand<T> under another name, sealed.
 */
namespace DeepL.ViewModels.Helper;

public sealed class SimpleCommandWithParameter<T>(Action<T> execute) : SimpleCommand<T>(execute);
