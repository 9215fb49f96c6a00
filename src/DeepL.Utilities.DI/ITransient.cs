namespace DeepL.Utilities.DI;

// Lifetime marker: a new instance on every resolution.
public interface ITransient;
