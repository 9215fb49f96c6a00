/*
 * Reports the foreground window, the process that owns it, and whether that process is this
 * program.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Program;

namespace DeepL.Utilities.Native.ActiveWindow;

internal sealed class ActiveWindowProvider : IActiveWindowProvider, IContainerInstance
{
    private readonly INativeMethods nativeMethods;
    private readonly IProgram program;

    public ActiveWindowProvider(INativeMethods nativeMethods, IProgram program)
    {
        this.nativeMethods = nativeMethods;
        this.program = program;
    }

    public ActiveWindow ActiveWindow
    {
        get
        {
            var windowHandle = nativeMethods.GetForegroundWindow();
            var processId = nativeMethods.GetWindowProcessId(windowHandle);
            // Each get asks Windows again, so two reads can differ as focus moves between windows.
            return new ActiveWindow(windowHandle, processId, processId == program.ProcessId);
        }
    }
}
