namespace DeepL.Utilities.DI;

// Lifetime marker: one instance per scope.
public interface IScopeInstance;
