/*
 * Serves one accepted pipe client with two background jobs. A reader takes each line as a message
 * and passes it to the receiver. A writer drains a blocking queue and sends each message as one
 * JSON string line. When reading stops for any reason, the queue is closed to new messages, the
 * writer finishes what is already queued and exits, and the receiver is told so it can drop the
 * connection. Start must be called after the required properties are set.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;

namespace DeepL.Utilities.BrExt;

internal sealed class NativeMessagingConnection(
	NamedPipeServerStream pipeServer,
	CancellationToken cancellationToken,
	INativeMessagingHostMessageReceiver messageReceiver
) : INativeMessagingConnection
{
	private static int connectionIdCounter;

	/// <summary>
	/// Ids come from a static counter shared by all instances, starting at 0 and rising by one per
	/// instance.
	/// </summary>
	public int ConnectionId { get; } = connectionIdCounter++;
	private readonly BlockingCollection<string> messagesToSend = [];

	public required IHaveBackgroundScheduler HaveBackgroundScheduler { get; init; }
	public required ILogger Logger { get; init; }

	public void Start()
	{
		HaveBackgroundScheduler.BackgroundScheduler.Schedule(() =>
		{
			// No byte order mark is written or detected, and leaveOpen is true, so disposing the
			// reader leaves the pipe stream open.
			var pipeReader = new StreamReader(pipeServer, new UTF8Encoding(false), false, 65536, true);
			try
			{
				ListenForMessages(pipeReader);
			}
			finally
			{
				// Runs on EOF, cancellation or a read error alike; completing the queue lets
				// SendMessages exit once it has drained the queue.
				messagesToSend.CompleteAdding();
				messageReceiver.OnConnectionClosed(this);
			}
		});

		HaveBackgroundScheduler.BackgroundScheduler.Schedule(() =>
		{
			// leaveOpen is true here as well; each message ends with the platform newline.
			var writer = new StreamWriter(pipeServer, new UTF8Encoding(false), 65536, true)
			{
				NewLine = System.Environment.NewLine,
			};
			SendMessages(writer);
		});
	}

	private void ListenForMessages(StreamReader pipeReader)
	{
		using (pipeReader)
		{
			try
			{
				Logger.Info("Start listening for messages from native messaging host (id: {ConnectionId})", ConnectionId);
				while (!cancellationToken.IsCancellationRequested) 
				{
					// ReadLine blocks, so cancellation is only noticed after the next line or EOF.
					var message = pipeReader.ReadLine();
					if (message is null) return; // EOF
					ProcessMessage(message);
				}
				
			}
			finally
			{
				Logger.Info("Stopped listening for messages from native messaging host (id: {ConnectionId})", ConnectionId);
			}
		}
	}

	private void ProcessMessage(string message)
	{
		if (message is null)
		{
			Logger.Warning("Got null message from native messaging host (id: {ConnectionId})", ConnectionId);
			return;
		}

		// Empty lines are logged and dropped; only non-empty text reaches the receiver.
		if (string.IsNullOrEmpty(message))
        {
			Logger.Warning("Got empty message from native messaging host (id: {ConnectionId})", ConnectionId);
        }
        else 
        {
			// Message content is logged only at Debug level; otherwise only its length is logged.
			if (Logger.IsEnabled(Severity.Debug))
			{
				Logger.Debug("Got message from native messaging host (id:{ConnectionId}): {Message}", ConnectionId, message);
			}
			else
			{
				Logger.Info("Got message from native messaging host of length {Length} (id:{ConnectionId})", message.Length, ConnectionId);
			}
			messageReceiver.OnMessageReceived(this, message);
        }
	}

	public void QueueMessage(string message) 
	{
		// After the reader has finished, the message is dropped without error.
		if (messagesToSend.IsAddingCompleted) return;
		messagesToSend.Add(message, cancellationToken);
	}

	private void SendMessages(StreamWriter writer) 
	{
		try 
		{
			Logger.Info("Start sending messages to native messaging host (id: {ConnectionId})", ConnectionId);
			// Ends when the queue is completed and empty; cancellation throws instead, and that
			// exception is swallowed below.
			foreach (var message in messagesToSend.GetConsumingEnumerable(cancellationToken))
			{
				cancellationToken.ThrowIfCancellationRequested();
				SendMessage(message, writer);
			}
		}
		catch (OperationCanceledException) {}
		catch (Exception e) 
		{
			Logger.Error("Exception while sending next messages to native messaging host (id: {ConnectionId}): {Exception}", ConnectionId, e);
		}
		finally
		{
			Logger.Info("Stopped sending messages to native messaging host (id: {ConnectionId})", ConnectionId);
			try
			{
				// Disposing flushes any pending text; because the writer was opened with
				// leaveOpen, the pipe is not closed here.
				writer.Dispose();
			}
			catch (IOException) {} // Just in case something went wrong while closing normally
		}
	}

	private void SendMessage(string message, StreamWriter writer)
	{
		try
		{
			// Serializing the string produces a quoted, escaped JSON literal, so embedded newlines
			// become \n and each message stays on one line; for example, hi is sent as "hi" with
			// the quotes.
			writer.WriteLine(JsonConvert.SerializeObject(message));
			writer.Flush();
		}
		catch (Exception e)
		{
			// A failed write is logged and skipped, and the send loop goes on with the next
			// message.
			Logger.Warning("Exception while sending next message to app (id: {ConnectionId}): {Exception}", ConnectionId, e);
		}
	}
}

/// <summary>
/// Contract the hub uses for each pipe connection; Start is called once, right after the connection
/// is created.
/// </summary>
internal interface INativeMessagingConnection 
{
	public int ConnectionId { get; }
	internal void QueueMessage(string message);
	internal void Start();
}
