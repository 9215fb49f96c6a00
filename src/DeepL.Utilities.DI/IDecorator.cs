namespace DeepL.Utilities.DI;

// Marks a decorator of T; the container wraps the T implementation with it.
public interface IDecorator<T>;
