namespace DeepL.Utilities.Speech;

// One text being read aloud.
public interface ISpeaking
{
    bool IsSpeaking { get; }

    void Cancel();
}
