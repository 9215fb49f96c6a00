using DeepL.DI;
using DeepL.Utilities.Ipc;
using DeepL.Utilities.Program;
using DeepL.ViewModels.Messages;
using DeepL.ViewModels.Settings;

namespace DeepL;

// The start and the program behind IProgram (its instance id names the single-instance mutex and the IPC pipe).
// --on-removal stops the running instance and removes the app; a second instance hands its arguments to the running
// one and ends; otherwise the container creates App and runs it. Exit is raised once App has ended.
internal sealed class Program : IProgram
{
    public event Action? Exit;

    public string ApplicationInstanceId { get; } = $"DeepL-{Environment.UserName}";

    public int ProcessId { get; } = Environment.ProcessId;

    [STAThread]
    public static void Main(string[] args)
    {
        var program = new Program();
        var programArguments = new ProgramArguments(args);
        if (programArguments.IsUninstall)
        {
            var removalContainer = new ContainerAdapter(new OriginalSettings(), program, programArguments);
            removalContainer.CreateAppRemovalContext().Run(program.ApplicationInstanceId);
            removalContainer.Dispose();
            return;
        }

        using var singleInstance = new Mutex(true, program.ApplicationInstanceId, out var isFirstInstance);
        if (!isFirstInstance)
        {
            program.HandToRunningInstance(args);
            return;
        }

        new ContainerAdapter(new OriginalSettings(), program, programArguments).CreateApp().Run();
        program.Exit?.Invoke();
    }

    // The running instance's IpcListener publishes the arguments as an InterProcessCallMessage.
    internal void HandToRunningInstance(string[] args) =>
        new IpcFacade(new IpcPipeFactory(new IpcPipeConfig(ApplicationInstanceId)), new IpcReaderWriterFactory())
            .WriteMessage(new InterProcessCallMessage(args));
}
