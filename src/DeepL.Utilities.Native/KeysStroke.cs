namespace DeepL.Utilities.Native;

// The key part of a shortcut: one key, or two pressed one after the other (the default translate shortcut's C C).
public sealed record KeysStroke(Key FirstKey, Key SecondKey = Key.None)
{
    public static KeysStroke DefaultTextKeysStroke { get; } = new(Key.C, Key.C);

    public static implicit operator KeysStroke(Key key) => new(key);
}
