/*
 * Runs the app side of a named-pipe link to native messaging hosts. One background loop accepts
 * pipe clients one after another and wraps each in a connection built by the injected factory. A
 * second loop drains received messages into a bounded history and an observable. Connections
 * report incoming lines through OnMessageReceived and their closing through OnConnectionClosed,
 * which keep the shared connections map in step. Outgoing messages are routed by connection id;
 * while no host is connected, broadcasts and locally injected messages are cached and replayed to
 * the next connection that arrives. Both loops share one cancellation token, which StopListening
 * cancels.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;

namespace DeepL.Utilities.BrExt;

internal sealed class NativeMessagingCommunication : INativeMessagingCommunication, INativeMessagingHostMessageReceiver, IContainerInstance, IDisposable
{
	private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
	private readonly Func<NamedPipeServerStream, CancellationToken, INativeMessagingHostMessageReceiver, INativeMessagingConnection> connectionFactory;
	private readonly ILogger logger;

	/// <summary>
	/// Handoff buffer between the connection reader threads, which add to it through
	/// OnMessageReceived, and the single consumer loop in ProcessReceivedMessages.
	/// </summary>
	private readonly BlockingCollection<NativeMessagingMessage> receivedMessages = [];
	private readonly Subject<NativeMessagingMessage> receivedMessagesSubject = new();
	private readonly CompositeDisposable compositeDisposable = [];
	/// <summary>
	/// Holds at most maxRecentMessagesLength messages, trimmed oldest-first by the consumer loop;
	/// RecentReceivedMessages returns a snapshot list of it.
	/// </summary>
	private readonly Queue<NativeMessagingMessage> recentReceivedMessages = new();
	/// <summary>
	/// Keyed by ConnectionId; filled by the accept loop and emptied by OnConnectionClosed.
	/// </summary>
	private readonly IDictionary<int, INativeMessagingConnection> connections = new ConcurrentDictionary<int, INativeMessagingConnection>();
	/// <summary>
	/// Holds messages that arrived while no host was connected, until ProcessCachedMessages replays
	/// them to the next connection.
	/// </summary>
	private readonly IList<string> cachedMessagesToSend = new List<string>();
	private readonly IList<string> cachedMessagesToProcess = new List<string>();

	private CompositeDisposable? listeningDisposable;
	private CancellationTokenSource? listeningCancellationTokenSource;
	/// <summary>
	/// Stays null off Windows, so TryCreatePipeServer falls back to the plain pipe constructor.
	/// </summary>
	private readonly PipeSecurity? pipeSecurity;
	private const int maxRecentMessagesLength = 50;

	public IList<NativeMessagingMessage> RecentReceivedMessages => recentReceivedMessages.ToList();
	public IObservable<NativeMessagingMessage> ObserveReceivedMessages => receivedMessagesSubject.AsObservable();

	public NativeMessagingCommunication(
		IHaveBackgroundScheduler haveBackgroundScheduler,
		Func<NamedPipeServerStream, CancellationToken, INativeMessagingHostMessageReceiver, INativeMessagingConnection> connectionFactory,
		ILogger logger
	)
	{
		this.haveBackgroundScheduler = haveBackgroundScheduler;
		this.connectionFactory = connectionFactory;
		this.logger = logger;

		receivedMessagesSubject.DisposeLaterBy(compositeDisposable);
		if (!OperatingSystem.IsWindows()) // pipe access rules exist on Windows only
		{
			StartListening();
			return;
		}

		// On Windows the pipe gets an ACL with a single allow rule for the current user's SID; if
		// that SID cannot be resolved, construction fails.
		using var currentIdentity = WindowsIdentity.GetCurrent();
		var securityIdentifier = currentIdentity.User ?? throw new InvalidOperationException("Could not determine the current user for the native messaging pipe");
		pipeSecurity = new PipeSecurity();
		var rule = new PipeAccessRule(
			securityIdentifier,
			PipeAccessRights.ReadWrite | PipeAccessRights.CreateNewInstance | PipeAccessRights.ReadExtendedAttributes | PipeAccessRights.WriteExtendedAttributes | PipeAccessRights.ReadAttributes | PipeAccessRights.WriteAttributes | PipeAccessRights.ReadPermissions,
			AccessControlType.Allow
		);
		pipeSecurity.AddAccessRule(rule);

		StartListening();
	}

	private void StartListening() 
	{
		// Cancels and disposes any earlier loops first, so a restart does not leave the previous
		// loops running on a live token.
		StopListening();

		listeningDisposable = [];
		listeningCancellationTokenSource = new CancellationTokenSource();
		listeningCancellationTokenSource.DisposeLaterBy(listeningDisposable);
		var cancellationToken = listeningCancellationTokenSource.Token;

		// Both loops capture the same token, so one Cancel in StopListening ends the accept loop
		// and the consumer loop together.
		haveBackgroundScheduler.BackgroundScheduler.ScheduleAsync(
			async () => await ListenForConnectionsAsync(cancellationToken)
		);

		haveBackgroundScheduler.BackgroundScheduler.Schedule(() => ProcessReceivedMessages(cancellationToken));
	}

	private void StopListening()
	{
		listeningCancellationTokenSource?.Cancel();
		listeningCancellationTokenSource = null;

		listeningDisposable?.Dispose();
		listeningDisposable = null;
	}

	private async Task ListenForConnectionsAsync(CancellationToken cancellationToken)
	{
		logger.Info("Starting listen for ipc connections from native messaging host");
		// Each pass creates a fresh server instance, so earlier connections keep their own streams
		// while the next host is awaited.
		while (!cancellationToken.IsCancellationRequested)
		{
			try
			{
				var pipeServer = TryCreatePipeServer("DeepL-Windows-NmHost");
				// A creation failure is already logged and ends listening for good, with no retry.
				if (pipeServer is null) return;
				
				logger.Info("Waiting for a connection from native messaging host");
				await pipeServer.WaitForConnectionAsync(cancellationToken);

				// The connection gets this instance as its receiver, so its reader thread calls
				// back into OnMessageReceived and OnConnectionClosed.
				var connection = connectionFactory(pipeServer, cancellationToken, this);
				connection.Start();
				logger.Info("Connected to a native messaging host (id={ConnectionId})", connection.ConnectionId);

				connections.Add(connection.ConnectionId, connection);

				// Cached items are replayed only after the connection is registered, because
				// QueueMessage looks the id up in connections.
				ProcessCachedMessages(connection);
			}
			catch (IOException ex) when (ex.Message == "Pipe is broken.")
			{
				// Only this exception message keeps the loop going, so a new server instance is
				// created for the next host; the ended-pipe message, cancellation and any other
				// error all end listening.
				logger.Warning("Got broken pipe state. Disconnect for reconnection.");
			}
			catch (IOException ex) when (ex.Message == "The pipe has been ended.")
			{
				logger.Info("Pipe ended.");
				break;
			}
			catch (OperationCanceledException)
			{
				break;
			}
			catch (Exception e)
			{
				logger.Error("Exception while listening for ipc connections to a native messaging host: {Exception}", e);
				break;
			}
		}

		logger.Info("Stopped listening for ipc connections from a native messaging host");
	}

	private void ProcessCachedMessages(INativeMessagingConnection connection)
	{
		// All cached outgoing messages go to this one connection only, and cached incoming ones
		// are attributed to it.
		if (cachedMessagesToSend.Any())
		{
			logger.Info("Send cached messages");
			foreach (var message in cachedMessagesToSend) 
			{
				QueueMessage(connection.ConnectionId, message);
			}
			cachedMessagesToSend.Clear();
		}
		if (cachedMessagesToProcess.Any())
		{
			logger.Info("Process cached messages");
			foreach (var message in cachedMessagesToProcess)
			{
				OnMessageReceived(connection, message);
			}
			cachedMessagesToProcess.Clear();
		}
	}

	private NamedPipeServerStream? TryCreatePipeServer(string name)
	{
		try
		{
			if (pipeSecurity is null)
				return new NamedPipeServerStream(name, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
			return NamedPipeServerStreamAcl.Create(
				name,
				PipeDirection.InOut,
				NamedPipeServerStream.MaxAllowedServerInstances,
				PipeTransmissionMode.Byte,
				PipeOptions.Asynchronous,
				0,
				0,
				pipeSecurity
			);
		}
		catch (Exception e)
		{
			logger.Error("Could not create pipe server for native messaging: {Exception}", e);
			return null;
		}
	}

	public void OnMessageReceived(INativeMessagingConnection connection, string message) 
	{
		// Once adding is completed, the message is dropped silently instead of throwing.
		if (receivedMessages.IsAddingCompleted) return;
		receivedMessages.Add(new NativeMessagingMessage(connection.ConnectionId, message));
	}

	public void OnConnectionClosed(INativeMessagingConnection connection)
	{
		// Only forgets the connection; messages it already handed to receivedMessages still reach
		// subscribers.
		connections.Remove(connection.ConnectionId);
	}

	private void ProcessReceivedMessages(CancellationToken cancellationToken)
	{
		try 
		{
			logger.Info("Start processing messages from native messaging hosts");
			// Blocks until a message arrives; cancelling the token throws
			// OperationCanceledException, which the outer catch swallows to end the loop quietly.
			foreach (var nativeMessagingMessage in receivedMessages.GetConsumingEnumerable(cancellationToken))
			{
				cancellationToken.ThrowIfCancellationRequested();
				try
				{
					recentReceivedMessages.Enqueue(nativeMessagingMessage);
					// With the limit of 50, enqueuing the 51st message makes Count 51, so the
					// oldest is dropped and 50 remain.
					if (recentReceivedMessages.Count > maxRecentMessagesLength)
					{
						recentReceivedMessages.Dequeue();
					}

					// Subscribers run on this loop's thread; an exception they throw is logged
					// below, and the loop moves on to the next message.
					receivedMessagesSubject.OnNext(nativeMessagingMessage);
				}
				catch (OperationCanceledException) { }
				catch (Exception e)
				{
					logger.Error("Exception while processing message from native messaging host: " + e);
				}
			}
		}
		catch (OperationCanceledException) {}
		catch (Exception e)
		{
			logger.Error("Exception while processing messages from native messaging hosts: " + e);
		}
		finally
		{
			logger.Info("Stopped processing messages from native messaging hosts");
		}
	}
	
	public void QueueMessage(int connectionId, string message) 
	{
		// An unknown id, such as one already removed by OnConnectionClosed, is only logged; the
		// message is dropped, not cached.
		if (connections.TryGetValue(connectionId, out var connection))
		{
			logger.Info("Queueing native messaging message (id: {ConnectionId})", connectionId);
			connection.QueueMessage(message);
		}
		else
		{
			logger.Error("Could not queue native messaging message (id: {ConnectionId}): No connection found", connectionId);
		}
	}

	public void QueueMessageToAll(string message)
	{
		// With at least one connection, each one gets the message; with none, the message waits in
		// cachedMessagesToSend.
		if (connections.Any())
		{
			foreach (var connectionId in connections.Keys)
			{
				QueueMessage(connectionId, message);
			}
		}
		else
		{
			logger.Info("Caching native messaging message to send later");
			cachedMessagesToSend.Add(message);
		}
	}

	public void ProcessReceivedMessage(string message)
	{
		// Injects a message as if a host had sent it, attributed to whichever connection the map
		// yields first.
		if (connections.Any())
		{
			var connection = connections.Values.First();
			OnMessageReceived(connection, message);
		}
		else
		{
			logger.Info("Caching native messaging message to process later");
			cachedMessagesToProcess.Add(message);
		}
	}

	public void Dispose() 
	{
		// Cancels the loops first, then disposes what was registered with compositeDisposable in
		// the constructor.
		StopListening();
		compositeDisposable.Dispose();
	}
}

/// <summary>
/// One received line of text, tagged with the id of the connection it came from.
/// </summary>
public record NativeMessagingMessage(int ConnectionId, string MessageText);

/// <summary>
/// Public surface of the hub: read the recent history, subscribe, and queue outgoing or injected
/// messages.
/// </summary>
public interface INativeMessagingCommunication
{ 
	public IList<NativeMessagingMessage> RecentReceivedMessages { get; }
	public IObservable<NativeMessagingMessage> ObserveReceivedMessages { get; }

	public void QueueMessage(int connectionId, string message);
	public void QueueMessageToAll(string message);
	public void ProcessReceivedMessage(string message);
}
