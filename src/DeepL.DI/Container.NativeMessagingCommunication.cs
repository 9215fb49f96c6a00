/*
 * Builds parts of the application's object graph for a dependency-injection container, with one
 * factory method per type. Each method takes the caller's ConcurrentStack and List. Objects the
 * container must dispose go onto the stack, and transient scopes go into the list. Many methods
 * return shared container instances from the GetContainerInstance getters. Others build delegates
 * that run a new resolution every time they are called. Each such delegate checks the container's
 * disposed state before and after creating, counts itself in resolutionCounter_1_21 while it runs,
 * registers what it built in the container-wide _disposal_1_5 and transientScopeDisposal_1_23
 * collections, and passes a failed creation to the DIE disposal utility.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using MrMeeseeks.DIE;
using global::DeepL.Utilities.Logging;
using global::DeepL.Models.Cryptography;
using global::DeepL.Views;
using global::DeepL.Models.ABExperimentation;
using global::DeepL.ViewModels.Localization;
using global::DeepL.Models.FeatureGates;
using global::DeepL.ViewModels.Oidc;
using global::DeepL.Views.Browser;
using global::DeepL.Views.Browser.Initialization;
using global::DeepL.ViewModels.MainWindow;
using global::DeepL.ViewModels.B2B.BlockUsage;
using global::DeepL.ViewModels.Notifications;
using global::DeepL.Models.NativeMessaging;
using global::DeepL.Utilities.BrExt;
using global::DeepL.Views.B2B.BlockUsage;
using global::DeepL.Views.SleepMode;
using global::DeepL.ViewModels.Statistics;
using global::DeepL.ViewModels;
using global::DeepL.ViewModels.Assistant;
using global::DeepL.ViewModels.TrayIcon;
using global::DeepL.Models.App;
using global::DeepL.Models.Browser;
using global::DeepL.ViewModels.App;
using global::DeepL.Utilities.Scheduling;
using global::DeepL.Utilities.FileSystem;
using global::DeepL.Utilities.Culture;
using global::DeepL.Utilities.Program;
using global::DeepL.Utilities.Ipc;
using global::DeepL.Utilities.Performance;
using global::DeepL.Utilities.WindowsToast;
using global::DeepL.Utilities;
using global::DeepL.Models;
using global::DeepL.ViewModels.Theming;
#nullable enable

namespace DeepL.DI;

partial class Container
{
    /// <summary>
    /// Builds one native messaging communication object from the shared scheduler owner, the shared
    /// logger and a connection factory delegate. The delegate resolves a new connection for each
    /// pipe stream, cancellation token and receiver passed in. The result is pushed onto the
    /// caller's stack, so it is disposed with that caller's resolution.
    /// </summary>
    private global::DeepL.Utilities.BrExt.NativeMessagingCommunication CreateNativeMessagingCommunication_20_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_20_0, global::System.Collections.Generic.List<global::System.Object> list_20_1)
    {
        global::DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner schedulersOwner = GetContainerInstanceAppIndependentSchedulersOwner_46_0();
        // Every call of this delegate is its own resolution, separate from the call that built it.
        // It gets its own stack and list, so each connection created later is tracked apart from
        // the communication object.
        global::System.Func<global::System.IO.Pipes.NamedPipeServerStream, global::System.Threading.CancellationToken, global::DeepL.Utilities.BrExt.INativeMessagingHostMessageReceiver, global::DeepL.Utilities.BrExt.INativeMessagingConnection> connectionFactory = ((namedPipeServerStream_79_0, cancellationToken_79_1, iNativeMessagingHostMessageReceiver_79_2) =>
        {
            // These two collections gather whatever the connection's creation registers for
            // disposal. After a successful creation they are merged into the container-wide
            // collections; after a failure they go to the DIE exception handler.
            global::System.Collections.Generic.List<global::System.Object> list_91_4 = new global::System.Collections.Generic.List<global::System.Object>();
            global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_91_3 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // This first check runs before the try block, so a call on a disposed container fails
            // before anything is created or counted, and no cleanup is needed.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.BrExt.INativeMessagingConnection\u0022 instance anymore.");
            }
            try
            {
                // The counter stays raised for the whole creation, and the finally block lowers it
                // on success and on failure alike.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.BrExt.INativeMessagingConnection iNativeMessagingConnection_91_5 = CreateINativeMessagingConnection_91_5(iNativeMessagingHostMessageReceiver_79_2, cancellationToken_79_1, namedPipeServerStream_79_0, concurrentStack_91_3, list_91_4);
                // The container may have been disposed while the connection was being built. This
                // second check turns that case into an exception inside the try block. The catch
                // block then hands the new stack and list to the disposal utility instead of
                // registering them in a container that is already gone.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.BrExt.INativeMessagingConnection\u0022 instance anymore.");
                }
                // The whole per-call stack is pushed as one entry. The container-wide stack is
                // concurrent, so concurrent delegate calls need no lock here.
                _disposal_1_5.Push(concurrentStack_91_3);
                // List<T> is not safe for concurrent writes, so adding to the shared
                // transient-scope list is guarded by this lock. The Release in finally keeps the
                // lock from staying held if AddRange throws.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_91_4);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return iNativeMessagingConnection_91_5;
            }
            catch (global::System.Exception eX_91_6)
            {
                // Any failure, including the disposed check above, passes the container, the
                // exception and this call's stack and list to the DIE helper. Whatever exception
                // the helper returns is thrown in place of the original.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, eX_91_6, concurrentStack_91_3, list_91_4);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // Runs after the counter is lowered, with the disposed flag, the counter and
                // releaseDisposeAsync_1_22. The helper therefore sees the count without this
                // resolution.
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        );
        global::DeepL.Utilities.Logging.Logger logger = GetContainerInstanceLogger_34_0();
        // The connection factory is handed over uncalled, so no connection exists until the
        // communication object calls the delegate.
        global::DeepL.Utilities.BrExt.NativeMessagingCommunication nativeMessagingCommunication_20_2 = new global::DeepL.Utilities.BrExt.NativeMessagingCommunication(schedulersOwner, connectionFactory, logger);
        concurrentStack_20_0.Push(nativeMessagingCommunication_20_2);
        return nativeMessagingCommunication_20_2;
    }

    /// <summary>
    /// Builds the connection listener around _initializedNativeMessagingCommunication_1_19, a
    /// container field, instead of a new communication object. Every listener built here therefore
    /// shares that one instance. The listener is pushed onto the caller's stack.
    /// </summary>
    private global::DeepL.Models.NativeMessaging.NativeMessagingConnectionListener CreateNativeMessagingConnectionListener_21_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_21_0, global::System.Collections.Generic.List<global::System.Object> list_21_1)
    {
        // The message processors are resolved in the same resolution as the listener, so anything
        // disposable among them is registered in the caller's stack and list.
        global::System.Collections.Generic.IEnumerable<global::DeepL.Models.NativeMessaging.INativeMessageProcessor> enumerableNativeMessageProcessor_92_2 = CreateMultiIEnumerable_92_2(concurrentStack_21_0, list_21_1);
        global::DeepL.Utilities.Logging.Logger logger = GetContainerInstanceLogger_34_0();
        // A new statistic sender is made for each listener, but it wraps the container's shared
        // event aggregator.
        global::DeepL.Models.NativeMessaging.INativeMessageReceivedStatisticSender iNativeMessageReceivedStatisticSender_92_3 = new global::DeepL.Models.NativeMessaging.NativeMessageReceivedStatisticSender(GetContainerInstanceEventAggregator_61_0());
        global::DeepL.Models.NativeMessaging.NativeMessagingConnectionListener nativeMessagingConnectionListener_21_2 = new global::DeepL.Models.NativeMessaging.NativeMessagingConnectionListener(_initializedNativeMessagingCommunication_1_19, enumerableNativeMessageProcessor_92_2, logger, iNativeMessageReceivedStatisticSender_92_3);
        concurrentStack_21_0.Push(nativeMessagingConnectionListener_21_2);
        return nativeMessagingConnectionListener_21_2;
    }

    /// <summary>
    /// Returns the shared App instance. It is not pushed onto the caller's stack, so the caller's
    /// resolution does not own it.
    /// </summary>
    private global::DeepL.Views.App CreateApp_22_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_22_0, global::System.Collections.Generic.List<global::System.Object> list_22_1)
    {
        return GetContainerInstanceApp_26_0();
    }

    /// <summary>
    /// Builds the removal context from the shared installer, the shared statistic hub and logger,
    /// and four factory delegates. The delegates create nothing here; each one runs its own guarded
    /// resolution when the context calls it.
    /// </summary>
    private global::DeepL.Views.IAppRemovalContext CreateIAppRemovalContext_23_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_23_0, global::System.Collections.Generic.List<global::System.Object> list_23_1)
    {
        global::DeepL.Views.Installer.Installer installer = GetContainerInstanceInstaller_80_0();
        global::DeepL.ViewModels.Statistics.StatisticHub statisticHub = GetContainerInstanceStatisticHub_81_0();
        // First link in a chain that the context composes: string to IpcPipeConfig, then config to
        // IpcPipeFactory, then factory to IpcFacade. Each delegate follows the same guarded
        // pattern as the native messaging connection factory.
        global::System.Func<global::System.String, global::DeepL.Utilities.Ipc.IpcPipeConfig> ipcPipeConfigFactory = ((string_82_0) =>
        {
            global::System.Collections.Generic.List<global::System.Object> list_101_2 = new global::System.Collections.Generic.List<global::System.Object>();
            global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_101_1 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // Same two-stage disposed check as the connection factory. A call after disposal
            // throws before creation, and disposal during creation is caught after it.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Ipc.IpcPipeConfig\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Ipc.IpcPipeConfig ipcPipeConfig_101_3 = CreateIpcPipeConfig_101_3(string_82_0, concurrentStack_101_1, list_101_2);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Ipc.IpcPipeConfig\u0022 instance anymore.");
                }
                // Registration in the container-wide collections happens only after the second
                // disposed check passes.
                _disposal_1_5.Push(concurrentStack_101_1);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_101_2);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return ipcPipeConfig_101_3;
            }
            catch (global::System.Exception eX_101_4)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, eX_101_4, concurrentStack_101_1, list_101_2);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        );
        // Takes a config, usually one made by the previous delegate, and resolves a new pipe
        // factory around it.
        global::System.Func<global::DeepL.Utilities.Ipc.IpcPipeConfig, global::DeepL.Utilities.Ipc.IpcPipeFactory> ipcPipeFactoryFactory = ((ipcPipeConfig_83_0) =>
        {
            global::System.Collections.Generic.List<global::System.Object> list_102_2 = new global::System.Collections.Generic.List<global::System.Object>();
            global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_102_1 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // Same guarded creation as the delegates above. The new pipe factory is registered
            // only if the container is still alive after it is built.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Ipc.IpcPipeFactory\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Ipc.IpcPipeFactory ipcPipeFactory_102_3 = CreateIpcPipeFactory_102_3(ipcPipeConfig_83_0, concurrentStack_102_1, list_102_2);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Ipc.IpcPipeFactory\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_102_1);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_102_2);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return ipcPipeFactory_102_3;
            }
            catch (global::System.Exception eX_102_4)
            {
                // On any failure, the objects gathered during this call go to the DIE helper, and
                // the exception it returns is thrown.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, eX_102_4, concurrentStack_102_1, list_102_2);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        );
        // Takes a pipe factory and resolves a facade over it. Each call also gets its own
        // reader/writer factory and the shared logger, through CreateIpcFacade_103_3.
        global::System.Func<global::DeepL.Utilities.Ipc.IpcPipeFactory, global::DeepL.Utilities.Ipc.IpcFacade> ipcFacadeFactory = ((ipcPipeFactory_84_0) =>
        {
            global::System.Collections.Generic.List<global::System.Object> list_103_2 = new global::System.Collections.Generic.List<global::System.Object>();
            global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_103_1 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Ipc.IpcFacade\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Ipc.IpcFacade ipcFacade_103_3 = CreateIpcFacade_103_3(ipcPipeFactory_84_0, concurrentStack_103_1, list_103_2);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Ipc.IpcFacade\u0022 instance anymore.");
                }
                // Registration order matches the other delegates: push the per-call stack first,
                // then add the list while holding the lock.
                _disposal_1_5.Push(concurrentStack_103_1);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_103_2);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return ipcFacade_103_3;
            }
            catch (global::System.Exception eX_103_4)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, eX_103_4, concurrentStack_103_1, list_103_2);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        );
        // Turns an array of strings into a new InterProcessCallMessage, one message per call.
        global::System.Func<global::System.String[], global::DeepL.ViewModels.Messages.InterProcessCallMessage> interProcessCallMessageFactory = ((stringArray_85_0) =>
        {
            global::System.Collections.Generic.List<global::System.Object> list_104_2 = new global::System.Collections.Generic.List<global::System.Object>();
            global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_104_1 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // Same two-stage disposed check as the other delegates, so no message is made from a
            // disposed container.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Messages.InterProcessCallMessage\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.ViewModels.Messages.InterProcessCallMessage interProcessCallMessage_104_3 = CreateInterProcessCallMessage_104_3(stringArray_85_0, concurrentStack_104_1, list_104_2);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Messages.InterProcessCallMessage\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_104_1);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_104_2);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return interProcessCallMessage_104_3;
            }
            catch (global::System.Exception eX_104_4)
            {
                // Failures are cleaned up with this call's own stack and list, so the caller's
                // collections are not touched.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, eX_104_4, concurrentStack_104_1, list_104_2);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        );
        global::DeepL.Utilities.Logging.Logger logger = GetContainerInstanceLogger_34_0();
        return new global::DeepL.Views.AppRemovalContext(installer, statisticHub, ipcPipeConfigFactory, ipcPipeFactoryFactory, ipcFacadeFactory, interProcessCallMessageFactory, logger);
    }

    /// <summary>
    /// Wraps the chooser list in a Lazy, so the choosers are resolved on the first read of Value
    /// and not when AbManageChoosers is built. Lazy created from a Func runs the factory at most
    /// once across threads. If the factory throws, the exception is cached, and every later read of
    /// Value throws it again.
    /// </summary>
    private global::DeepL.Models.ABExperimentation.IAbManageChoosers CreateIAbManageChoosers_24_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_24_0, global::System.Collections.Generic.List<global::System.Object> list_24_1)
    {
        return new global::DeepL.Models.ABExperimentation.AbManageChoosers(new global::System.Lazy<global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>>(((Func<global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>>)(() =>
        {
            global::System.Collections.Generic.List<global::System.Object> list_105_2 = new global::System.Collections.Generic.List<global::System.Object>();
            global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_105_1 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // The delegate runs when Value is first read, perhaps long after this method returns.
            // That is why the disposed check is needed here too.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::System.Collections.Generic.IReadOnlyList\u003Cglobal::DeepL.Models.ABExperimentation.IAbExperimentationChooser\u003E\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The chooser list is built with this delegate's own stack and list, not those of
                // the caller of CreateIAbManageChoosers_24_2, which may already be finished.
                global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser> iReadOnlyList_105_3 = CreateIReadOnlyList_105_2(concurrentStack_105_1, list_105_2);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::System.Collections.Generic.IReadOnlyList\u003Cglobal::DeepL.Models.ABExperimentation.IAbExperimentationChooser\u003E\u0022 instance anymore.");
                }
                // Once the deferred creation succeeds, disposables from it join the container-wide
                // collections like any other delegate resolution.
                _disposal_1_5.Push(concurrentStack_105_1);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_105_2);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return iReadOnlyList_105_3;
            }
            catch (global::System.Exception eX_105_4)
            {
                // If the deferred creation fails, its partial objects go to the DIE helper, and
                // Lazy caches the exception that is thrown.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, eX_105_4, concurrentStack_105_1, list_105_2);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        ))));
    }

    /// <summary>
    /// Returns the shared installation source manager, which the caller's stack does not track.
    /// </summary>
    private global::DeepL.Models.App.IInstallationSourceManager CreateIInstallationSourceManager_25_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_25_0, global::System.Collections.Generic.List<global::System.Object> list_25_1)
    {
        return GetContainerInstanceInstallationSourceManager_27_0();
    }

    /// <summary>
    /// The exporter gets the multi-registered enumeration, resolved in the same resolution. The
    /// exporter itself is pushed onto the caller's stack.
    /// </summary>
    private global::DeepL.Utilities.Performance.OpenTelemetryActivityExporter CreateOpenTelemetryActivityExporter_88_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_88_0, global::System.Collections.Generic.List<global::System.Object> list_88_1)
    {
        global::DeepL.Utilities.Performance.OpenTelemetryActivityExporter openTelemetryActivityExporter_207_2 = new global::DeepL.Utilities.Performance.OpenTelemetryActivityExporter(CreateMultiIEnumerable_207_2(concurrentStack_88_0, list_88_1));
        concurrentStack_88_0.Push(openTelemetryActivityExporter_207_2);
        return openTelemetryActivityExporter_207_2;
    }

    /// <summary>
    /// Builds a new request around the given shortcut text on each call. It is not registered on
    /// the stack.
    /// </summary>
    private global::DeepL.Models.Browser.ITextTransformationRequest CreateITextTransformationRequest_89_3(global::DeepL.Models.Browser.ShortcutText shortcutText_89_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_89_1, global::System.Collections.Generic.List<global::System.Object> list_89_2)
    {
        return new global::DeepL.Models.Browser.TextTransformationRequest(shortcutText_89_0);
    }

    /// <summary>
    /// Builds a new toast builder each time, with no dependencies and no disposal tracking.
    /// </summary>
    private global::DeepL.Utilities.WindowsToast.IWindowsToastBuilder CreateIWindowsToastBuilder_90_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_90_0, global::System.Collections.Generic.List<global::System.Object> list_90_1)
    {
        return new global::DeepL.Utilities.WindowsToast.WindowsToastBuilder();
    }

    /// <summary>
    /// Builds the connection for the pipe stream, cancellation token and receiver passed through
    /// the delegate. The scheduler owner and logger are set through the object initializer, which
    /// runs after the constructor returns. The constructor therefore cannot read
    /// HaveBackgroundScheduler or Logger.
    /// </summary>
    private global::DeepL.Utilities.BrExt.INativeMessagingConnection CreateINativeMessagingConnection_91_5(global::DeepL.Utilities.BrExt.INativeMessagingHostMessageReceiver iNativeMessagingHostMessageReceiver_91_0, global::System.Threading.CancellationToken cancellationToken_91_1, global::System.IO.Pipes.NamedPipeServerStream namedPipeServerStream_91_2, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_91_3, global::System.Collections.Generic.List<global::System.Object> list_91_4)
    {
        global::DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner schedulersOwner = GetContainerInstanceAppIndependentSchedulersOwner_46_0();
        global::DeepL.Utilities.Logging.Logger logger = GetContainerInstanceLogger_34_0();
        return new global::DeepL.Utilities.BrExt.NativeMessagingConnection(namedPipeServerStream_91_2, cancellationToken_91_1, iNativeMessagingHostMessageReceiver_91_0) { HaveBackgroundScheduler = schedulersOwner, Logger = logger };
    }

    /// <summary>
    /// The config's string comes from DIE_ConstrParams_ZeroInstallInstaller, through its out
    /// parameter, and that method is given the program from DIE_Factory_Program.
    /// </summary>
    private global::DeepL.Utilities.Ipc.IpcPipeConfig CreateIpcPipeConfig_101_3(global::System.String string_101_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_101_1, global::System.Collections.Generic.List<global::System.Object> list_101_2)
    {
        global::DeepL.Utilities.Program.IProgram program = DIE_Factory_Program;
        DIE_ConstrParams_ZeroInstallInstaller(out var string_102_0, program);
        return new global::DeepL.Utilities.Ipc.IpcPipeConfig(string_102_0);
    }

    /// <summary>
    /// Builds a new pipe factory around the given config, with nothing registered for disposal.
    /// </summary>
    private global::DeepL.Utilities.Ipc.IpcPipeFactory CreateIpcPipeFactory_102_3(global::DeepL.Utilities.Ipc.IpcPipeConfig ipcPipeConfig_102_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_102_1, global::System.Collections.Generic.List<global::System.Object> list_102_2)
    {
        return new global::DeepL.Utilities.Ipc.IpcPipeFactory(ipcPipeConfig_102_0);
    }

    /// <summary>
    /// Each facade gets a new reader/writer factory of its own, along with the given pipe factory
    /// and the shared logger.
    /// </summary>
    private global::DeepL.Utilities.Ipc.IpcFacade CreateIpcFacade_103_3(global::DeepL.Utilities.Ipc.IpcPipeFactory ipcPipeFactory_103_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_103_1, global::System.Collections.Generic.List<global::System.Object> list_103_2)
    {
        global::DeepL.Utilities.Ipc.IpcReaderWriterFactory ipcReaderWriterFactory_103_3 = new global::DeepL.Utilities.Ipc.IpcReaderWriterFactory();
        global::DeepL.Utilities.Logging.Logger logger = GetContainerInstanceLogger_34_0();
        return new global::DeepL.Utilities.Ipc.IpcFacade(ipcPipeFactory_103_0, ipcReaderWriterFactory_103_3, logger);
    }

    /// <summary>
    /// Builds the message straight from the string array it is given.
    /// </summary>
    private global::DeepL.ViewModels.Messages.InterProcessCallMessage CreateInterProcessCallMessage_104_3(global::System.String[] stringArray_104_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_104_1, global::System.Collections.Generic.List<global::System.Object> list_104_2)
    {
        return new global::DeepL.ViewModels.Messages.InterProcessCallMessage(stringArray_104_0);
    }

    /// <summary>
    /// ToList enumerates the multi-registered choosers once, so the result is a fixed snapshot that
    /// does not re-run the enumeration. The ReadOnlyCollection wrapper blocks changes through the
    /// returned interface. If nothing is registered, the result is an empty list.
    /// </summary>
    private global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser> CreateIReadOnlyList_105_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_105_0, global::System.Collections.Generic.List<global::System.Object> list_105_1)
    {
        return new global::System.Collections.ObjectModel.ReadOnlyCollection<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>(CreateMultiIEnumerable_193_2(concurrentStack_105_0, list_105_1).ToList());
    }

    /// <summary>
    /// The ILogger request resolves to the same shared Logger instance that the other factories
    /// here use.
    /// </summary>
    private global::DeepL.Utilities.Logging.ILogger CreateILogger_152_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_152_0, global::System.Collections.Generic.List<global::System.Object> list_152_1)
    {
        return GetContainerInstanceLogger_34_0();
    }

    /// <summary>
    /// Builds a new CEF initializer from shared container instances: paths, developer-tools flag,
    /// wrapper, file system and current culture. Only the theme colors are new, a UiThemeColors
    /// made over the shared theming view model.
    /// </summary>
    private global::DeepL.Views.Browser.Initialization.CefInitializer CreateCefInitializer_153_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_153_0, global::System.Collections.Generic.List<global::System.Object> list_153_1)
    {
        global::DeepL.ViewModels.App.AppSpecificPaths appSpecificPaths = GetContainerInstanceAppSpecificPaths_87_0();
        global::DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable browserDeveloperToolsAvailable = GetContainerInstanceBrowserDeveloperToolsAvailable_250_0();
        global::DeepL.Views.Browser.Initialization.CefWrapper cefWrapper = GetContainerInstanceCefWrapper_251_0();
        global::DeepL.Utilities.FileSystem.FileSystem fileSystem = GetContainerInstanceFileSystem_106_0();
        global::DeepL.Views.Localization.CurrentCultureInfo currentCultureInfo = GetContainerInstanceCurrentCultureInfo_39_0();
        global::DeepL.ViewModels.Theming.IUiThemeColors iUiThemeColors_153_2 = new global::DeepL.ViewModels.Theming.UiThemeColors(GetContainerInstanceUiThemingViewModel_139_0());
        return new global::DeepL.Views.Browser.Initialization.CefInitializer(appSpecificPaths, browserDeveloperToolsAvailable, cefWrapper, fileSystem, currentCultureInfo, iUiThemeColors_153_2);
    }

    /// <summary>
    /// The IInstaller request resolves to the same shared Installer that
    /// CreateIAppRemovalContext_23_2 uses.
    /// </summary>
    private global::DeepL.ViewModels.Installer.IInstaller CreateIInstaller_154_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_154_0, global::System.Collections.Generic.List<global::System.Object> list_154_1)
    {
        return GetContainerInstanceInstaller_80_0();
    }

    /// <summary>
    /// Returns the shared start-main-window instance, which this resolution does not track.
    /// </summary>
    private global::DeepL.Views.MainWindow.IStartMainWindow CreateIStartMainWindow_155_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_155_0, global::System.Collections.Generic.List<global::System.Object> list_155_1)
    {
        return GetContainerInstanceStartMainWindow_188_0();
    }

    /// <summary>
    /// Returns the shared assistant listener, so every consumer gets the same object.
    /// </summary>
    private global::DeepL.ViewModels.Assistant.IAssistantListener CreateIAssistantListener_156_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_156_0, global::System.Collections.Generic.List<global::System.Object> list_156_1)
    {
        return GetContainerInstanceAssistantListener_190_0();
    }

    /// <summary>
    /// The tray icon interface resolves to the one shared TrayIcon instance.
    /// </summary>
    private global::DeepL.ViewModels.TrayIcon.IDisplayTrayIcon CreateIDisplayTrayIcon_157_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_157_0, global::System.Collections.Generic.List<global::System.Object> list_157_1)
    {
        return GetContainerInstanceTrayIcon_191_0();
    }

    /// <summary>
    /// Forwards to the multi-registration enumeration, passing the caller's stack and list so
    /// disposable enrichers are tracked by this resolution.
    /// </summary>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Utilities.Logging.ISerilogConfigurationEnricher> CreateIEnumerable_166_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_166_0, global::System.Collections.Generic.List<global::System.Object> list_166_1)
    {
        return CreateMultiIEnumerable_266_2(concurrentStack_166_0, list_166_1);
    }

    /// <summary>
    /// Returns the shared view model, so windows built through CreateBlockUsageWindow_169_3 can all
    /// be given the same one.
    /// </summary>
    private global::DeepL.ViewModels.B2B.BlockUsage.IBlockUsageWindowViewModel CreateIBlockUsageWindowViewModel_168_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_168_0, global::System.Collections.Generic.List<global::System.Object> list_168_1)
    {
        return GetContainerInstanceBlockUsageWindowViewModel_210_0();
    }

    /// <summary>
    /// Takes the view model from the caller and adds the shared dispatcher scheduler owner. The
    /// window is not pushed onto the stack.
    /// </summary>
    private global::DeepL.Views.B2B.BlockUsage.BlockUsageWindow CreateBlockUsageWindow_169_3(global::DeepL.ViewModels.B2B.BlockUsage.IBlockUsageWindowViewModel iBlockUsageWindowViewModel_169_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_169_1, global::System.Collections.Generic.List<global::System.Object> list_169_2)
    {
        global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner = GetContainerInstanceDispatcherSchedulerOwner_49_0();
        return new global::DeepL.Views.B2B.BlockUsage.BlockUsageWindow(iBlockUsageWindowViewModel_169_0, dispatcherSchedulerOwner);
    }

    /// <summary>
    /// Starts a new transient scope that points back to this container and builds the displayer
    /// inside it. The scope is added to the caller's list before the creation call, so it is
    /// already recorded if that call throws. The same list is passed into the scope's creation
    /// method.
    /// </summary>
    private global::DeepL.Views.OnboardingWizard.OnboardingWizardDisplayer CreateOnboardingWizardDisplayer_171_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_171_0, global::System.Collections.Generic.List<global::System.Object> list_171_1)
    {
        DIE_DefaultTransientScope dIE_DefaultTransientScope_214_0 = new DIE_DefaultTransientScope() { Container_214_8 = this };
        list_171_1.Add(dIE_DefaultTransientScope_214_0);
        return dIE_DefaultTransientScope_214_0.CreateTransientScopeOnboardingWizardDisplayer_215_1(list_171_1);
    }
}
#nullable restore
