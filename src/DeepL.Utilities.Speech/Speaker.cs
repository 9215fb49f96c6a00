/*
 * Reads a text aloud in one installed voice. It builds a prompt in that voice and culture, creates
 * the Speaking handle for it, then starts asynchronous speech through SpeechManager's shared
 * synthesizer.
 */
using System.Speech.Synthesis;

namespace DeepL.Utilities.Speech;

internal sealed class Speaker : ISpeaker
{
    private readonly VoiceInfo voiceInfo;
    private readonly SpeechManager speechManager;
    private readonly Func<SpeechManager, string, Prompt, Speaking> speakingFactory;

    public Speaker(VoiceInfo voiceInfo, SpeechManager speechManager, Func<SpeechManager, string, Prompt, Speaking> speakingFactory)
    {
        this.voiceInfo = voiceInfo;
        this.speechManager = speechManager;
        this.speakingFactory = speakingFactory;
    }

    public ISpeaking Speak(string text, int rate)
    {
        var promptBuilder = new PromptBuilder(voiceInfo.Culture);
        promptBuilder.StartVoice(voiceInfo);
        promptBuilder.AppendText(text);
        promptBuilder.EndVoice();
        var prompt = new Prompt(promptBuilder);

        // The handle is created before speech starts and holds the same Prompt the synthesizer
        // gets, so Cancel and IsSpeaking act on that prompt.
        var speaking = speakingFactory(speechManager, text, prompt);
        speechManager.Speak(prompt, rate);
        return speaking;
    }
}
