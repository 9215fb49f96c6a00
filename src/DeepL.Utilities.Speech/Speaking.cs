/*
 * Tracks one spoken prompt. IsSpeaking follows the prompt's completion, and Cancel asks
 * SpeechManager to stop that prompt, passing the text only so its length can be logged.
 */
using System.Speech.Synthesis;

namespace DeepL.Utilities.Speech;

internal sealed class Speaking : ISpeaking
{
    private readonly SpeechManager speechManager;
    private readonly string selectedText;
    private readonly Prompt prompt;

    public Speaking(SpeechManager speechManager, string selectedText, Prompt prompt)
    {
        this.speechManager = speechManager;
        this.selectedText = selectedText;
        this.prompt = prompt;
    }

    public bool IsSpeaking => !prompt.IsCompleted;

    public void Cancel() => speechManager.Cancel(prompt, selectedText);
}
