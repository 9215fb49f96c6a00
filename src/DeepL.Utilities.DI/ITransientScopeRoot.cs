namespace DeepL.Utilities.DI;

// Lifetime marker: resolving this type opens a new transient scope.
public interface ITransientScopeRoot;
