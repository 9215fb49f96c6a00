/*
 * A disposable assistant listener that can be started and reports whether it is active.
 */
using System.Reactive;
using DeepL.Utilities.Automation;

namespace DeepL.ViewModels.Assistant;

public interface IAssistantListener : IDisposable
{
    bool IsActive { get; }

    void StartAssistant();
}
