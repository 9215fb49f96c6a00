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
        if (args.Contains(CliFlags.OnRemovalCliFlag))
        {
            var removalContainer = new ContainerAdapter(new OriginalSettings(), program, new ProgramArguments(args));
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

        RunApp(program, args);
        program.Exit?.Invoke();
    }

    // Apart from Main, which loads no WPF type before it has decided. ProgramArguments is built only here: it reads and
    // deletes a --message file, which a second instance hands on untouched.
    private static void RunApp(Program program, string[] args) =>
        new ContainerAdapter(new OriginalSettings(), program, new ProgramArguments(args)).CreateApp().Run();

    // The running instance's IpcListener publishes the arguments as an InterProcessCallMessage. A running instance
    // still starting has no pipe yet: the connection times out and is ignored (as AppRemovalContext does).
    internal void HandToRunningInstance(string[] args)
    {
        try
        {
            new IpcFacade(new IpcPipeFactory(new IpcPipeConfig(ApplicationInstanceId)), new IpcReaderWriterFactory())
                .WriteMessage(new InterProcessCallMessage(args));
        }
        catch (Exception)
        {
            //ignore
        }
    }
}
