namespace DeepL.Utilities.DI;

// Lifetime marker: one instance per container (singleton).
public interface IContainerInstance;
