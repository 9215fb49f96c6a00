namespace DeepL.Utilities.Native.ActiveWindow;

// A class marker (set on ForegroundBlockedObserver); nothing in the program reads it.
[AttributeUsage(AttributeTargets.Class)]
public sealed class HiddenAttribute : Attribute;
