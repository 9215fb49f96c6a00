namespace DeepL.Utilities.Speech;

// An installed voice.
public interface ISpeaker
{
    // rate: -10 (slowest) to 10 (fastest), 0 is the voice's normal rate.
    ISpeaking Speak(string text, int rate);
}
