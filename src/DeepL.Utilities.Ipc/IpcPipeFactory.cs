/*
 * Builds both ends of a named pipe from one configured name. The server end is inbound,
 * asynchronous and byte-mode, and allows the maximum number of instances. The client end is
 * outbound and connects on the local machine. On Windows the server is created with an explicit
 * access rule; on other systems default permissions apply.
 */
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;

namespace DeepL.Utilities.Ipc;

public sealed class IpcPipeFactory
{
    private const string localComputer = ".";

    private readonly string pipeName;
    private readonly PipeSecurity? pipeSecurity;

    public IpcPipeFactory(IpcPipeConfig config)
    {
        pipeName = config.Name;
        if (!OperatingSystem.IsWindows()) return; // pipe access rules exist on Windows only
        // Grants authenticated users data read and write, new-instance creation, attribute access
        // and permission reads, so processes running as any signed-in user can open the pipe.
        var sid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
        pipeSecurity = new PipeSecurity();

        pipeSecurity.AddAccessRule(new PipeAccessRule(sid, PipeAccessRights.ReadData | PipeAccessRights.WriteData | PipeAccessRights.CreateNewInstance
            | PipeAccessRights.ReadExtendedAttributes | PipeAccessRights.WriteExtendedAttributes
            | PipeAccessRights.ReadAttributes | PipeAccessRights.WriteAttributes
            | PipeAccessRights.ReadPermissions, AccessControlType.Allow));
    }

    public NamedPipeServerStream CreateServer()
    {
        if (pipeSecurity is null)
            return new NamedPipeServerStream(pipeName, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        // The two zeros are the in and out buffer sizes, which leaves their size to the system.
        return NamedPipeServerStreamAcl.Create(pipeName, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte,
            PipeOptions.Asynchronous, 0, 0, pipeSecurity);
    }

    public NamedPipeClientStream CreateClient()
    {
        // Opens the pipe write-only to match the server's In direction; the dot names the local
        // computer.
        return new NamedPipeClientStream(localComputer, pipeName, PipeDirection.Out);
    }
}
