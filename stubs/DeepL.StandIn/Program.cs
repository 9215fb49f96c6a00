// Stand-in server (not the real service): starts the local stand-in for every server the program talks to.
//   dotnet run --project stubs/DeepL.StandIn -- --port 5080 [--quota 100000] [--log]
// HTTP/1.1 (REST, OIDC, test calls) on --port, gRPC on --port + 1.
using System;
using System.Threading.Tasks;

namespace DeepL.StandIn;

public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        var port = 5080;
        long? quota = null;
        var log = false;
        for (var i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port" when i + 1 < args.Length:
                    port = int.Parse(args[++i]);
                    break;
                case "--quota" when i + 1 < args.Length:
                    quota = long.Parse(args[++i]);
                    break;
                case "--log":
                    log = true;
                    break;
                default:
                    Console.Error.WriteLine("usage: DeepL.StandIn --port N [--quota CHARACTERS] [--log]");
                    return 2;
            }
        }

        await using var server = StandInServer.Start(port, quota, log);
        Console.WriteLine($"Stand-in server: REST and sign-in on {server.BaseAddress}, gRPC on {server.GrpcAddress}" +
                          (quota is null ? "" : $", quota {quota} characters") + ". Ctrl+C stops it.");
        await server.WaitForShutdownAsync();
        return 0;
    }
}
