/*
 * Sends and receives typed messages over a named pipe, one message per pipe connection.
 * WriteMessage opens a client pipe, connects and writes a single serialized message.
 * GetExternalMessagesAs runs a blocking server loop on a long-running scheduler: it accepts a
 * connection, reads one message, disconnects and pushes the result into a subject. Pipes come from
 * IpcPipeFactory and the message format comes from IpcReaderWriterFactory, so the sending and
 * listening sides must use matching factories. Creating the server pipe is retried with
 * exponential backoff before listening gives up.
 */
using System;
using System.IO.Pipes;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Polly;
using Polly.Retry;

namespace DeepL.Utilities.Ipc;

public sealed class IpcFacade
{
    /// <summary>
    /// Client connect timeout: Connect throws a TimeoutException if no server instance accepts
    /// within 3 seconds.
    /// </summary>
    private static readonly int timeoutInMs = 3000;
    /// <summary>
    /// Counts retries after the first attempt, so CreateServer is called at most seven times.
    /// </summary>
    private const int maxCreatePipeRetries = 6;

    private readonly DeepL.Utilities.Logging.ILogger? logger;

    private readonly IpcPipeFactory pipeFactory;
    private readonly IpcReaderWriterFactory readerWriterFactory;

    public IpcFacade(IpcPipeFactory ipcPipeFactory, IpcReaderWriterFactory ipcReaderWriterFactory, DeepL.Utilities.Logging.ILogger? logger = null)
    {
        this.logger = logger;
        pipeFactory = ipcPipeFactory;
        readerWriterFactory = ipcReaderWriterFactory;
    }

    /// <summary>
    /// Exceptions from connecting or writing propagate to the caller. The client pipe and the
    /// writer are disposed when the method returns.
    /// </summary>
    public void WriteMessage<T>(T message)
    {
        using var pipe = pipeFactory.CreateClient();

        pipe.Connect(timeoutInMs);

        using var writer = readerWriterFactory.CreateWriter(pipe);

        writer.Write(message);
    }

    /// <summary>
    /// The listening loop is scheduled when this method is called, not on subscribe. The subject
    /// does not replay, so messages read before a subscriber attaches are dropped.
    /// </summary>
    public IObservable<T> GetExternalMessagesAs<T>(IScheduler scheduler) where T : class
    {
        var subject = new System.Reactive.Subjects.Subject<T>();

        var longRunningScheduler = scheduler.AsLongRunning();
        // AsLongRunning yields null when the scheduler cannot do long-running work; in that case
        // nothing listens and a never-ending empty observable is returned.
        if (longRunningScheduler != null)
        {
            var scheduling = System.Reactive.Concurrency.Scheduler.ScheduleLongRunning(longRunningScheduler, cancelable =>
            {
                using var pipe = TryCreateIpcPipeServer(cancelable);

                if (pipe != null)
                {
                    try
                    {
                        logger?.Info("Start listening for ipc messages");

                        // Disposal is checked only between messages, so a thread blocked in
                        // WaitForConnection stays there until a client connects.
                        while (!cancelable.IsDisposed)
                        {
                            if (!pipe.IsConnected)
                            {
                                pipe.WaitForConnection();
                            }

                            // A failed read gives null, and the connection is still dropped so the
                            // same server instance can accept the next client.
                            var message = TryReadFromPipe<T>(pipe);

                            // Disconnecting after each read makes every connection carry one
                            // message, matching WriteMessage.
                            pipe.Disconnect();

                            if (message != null)
                            {
                                subject.OnNext(message);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception that escapes the loop ends listening for good. The subject
                        // is neither completed nor faulted, so subscribers simply receive nothing
                        // more.
                        logger?.Error("Exception while listening for ipc messages: {Exception}", e);
                    }

                    logger?.Info("Stopped listening for ipc messages");
                }
                else
                {
                    logger?.Warning("Could not start listening for ipc messages since IPC pipe could not be created");
                }
            });

            // Disposing a subscription disposes the shared scheduling handle, which sets
            // cancelable.IsDisposed and ends the loop for every subscriber.
            return Observable.Using(() => scheduling,
                _ => subject);
        }

        logger?.Warning("Could not start listening for ipc messages since long running scheduling task could not be created");

        return Observable.Never<T>();
    }

    /// <summary>
    /// Returns null instead of throwing, so a single unreadable message does not stop the listening
    /// loop.
    /// </summary>
    private T? TryReadFromPipe<T>(NamedPipeServerStream pipe) where T : class
    {
        try
        {
            using var reader = readerWriterFactory.CreateReader(pipe);

            return reader.Read<T>();
        }
        catch (Exception exception)
        {
            logger?.Error("Exception while reading message from ipc server pipe: {Exception}", exception);

            return default;
        }
    }

    private NamedPipeServerStream? TryCreateIpcPipeServer(ICancelable cancelable)
    {
        // If listening was cancelled before the thread started, returns null without trying to
        // create a pipe.
        if (cancelable.IsDisposed)
        {
            return null;
        }

        try
        {
            // If every attempt throws, the policy rethrows the last exception, which is caught
            // here and turned into null.
            return CreateRetryPolicy()
                .Execute(CreateIpcPipeServer);
        }
        catch (Exception exception)
        {
            logger?.Warning("Creating ipc pipe failed completely: {Exception}", exception);

            return null;
        }
    }

    private NamedPipeServerStream CreateIpcPipeServer()
    {
        var pipeServer = pipeFactory.CreateServer();

        logger?.Info("IPC pipe created");

        return pipeServer;
    }

    private RetryPolicy<NamedPipeServerStream> CreateRetryPolicy()
    {
        // Backoff example: tryCount 1 to 6 gives waits of 2, 4, 8, 16, 32 and 64 seconds, about
        // two minutes in total before giving up. The callback logs whether an exception or a null
        // result caused each retry.
        return Policy
            .Handle<Exception>()
            .OrResult<NamedPipeServerStream>(pipe => pipe == null)
            .WaitAndRetry(maxCreatePipeRetries,
                (tryCount, _, _) => TimeSpan.FromSeconds(Math.Pow(2, tryCount)),
                (lastDelegateResult, waitTime, tryCount, _) =>
                {
                    if (lastDelegateResult.Exception != null)
                    {
                        logger?.Info("Creating ipc pipe failed due to exception. Retrying after {WaitTime} seconds. (Try {TryCount} of {MaxTries}). Exception: {Exception}",
                            waitTime.TotalSeconds, tryCount, maxCreatePipeRetries, lastDelegateResult.Exception);
                    }
                    else
                    {
                        logger?.Info("Creating ipc pipe failed. Retrying after {WaitTime} seconds. (Try {TryCount} of {MaxTries}). Create result: {Result}",
                            waitTime.TotalSeconds, tryCount, maxCreatePipeRetries, lastDelegateResult.Result?.ToString() ?? "<null>");
                    }
                });
    }
}
