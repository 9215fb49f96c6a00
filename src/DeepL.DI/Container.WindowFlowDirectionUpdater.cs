using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.Configuration;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Oidc;
using DeepL.Models.Proxy;
using DeepL.Models.Routing;
using DeepL.Persistence;
using DeepL.Persistence.Option;
using DeepL.Rpc.Oidc;
using DeepL.Rpc.Oidc.Browser;
using DeepL.Rpc.Oidc.Discovery;
using DeepL.Rpc.Oidc.Legacy;
using DeepL.Rpc.Oidc.NonInteractive;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Culture;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Security;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.UiTest;
using DeepL.ViewModels;
using DeepL.ViewModels.App;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Oidc.Browser;
using DeepL.ViewModels.OnboardingWizard;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.TrayIcon;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Write;
using DeepL.Views;
using DeepL.Views.B2B;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.ContextualPopup;
using DeepL.Views.Helper;
using DeepL.Views.Icons;
using DeepL.Views.Installer;
using DeepL.Views.Localization;
using DeepL.Views.MainWindow;
using DeepL.Views.Oidc;
using DeepL.Views.Preferences;
using DeepL.Views.SleepMode;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.DI;
/// <summary>
/// The container implementation.
/// </summary>
#nullable enable
#pragma warning disable CS8019 // Unnecessary using directive.
internal sealed partial class Container
    : global::DeepL.DI.Container.ITransientScope_1_27
    , global::MrMeeseeks.DIE.IDisposableRange_0_9
{
    /// <summary>
    /// Returns the single WindowFlowDirectionUpdater of this container and builds it on first use.
    /// Its scheduler dependency is passed as a Lazy, so IHaveMainScheduler is resolved only when
    /// the updater first reads Value, not while this getter runs.
    /// </summary>
    private global::DeepL.Views.WindowFlowDirectionUpdater GetContainerInstanceWindowFlowDirectionUpdater_98_0()
    {
        // These two collections are local to this call and collect whatever the resolution
        // creates. They are allocated before the fast-path check, so a call that finds the cached
        // instance discards them unused.
        var transientScopeDisposal = new global::System.Collections.Generic.List<object>();
        var disposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        // The fast path takes no lock, so once the field is set, every later call returns at once.
        if (!(this._containerInstanceFieldWindowFlowDirectionUpdater_1_132 is null))
        {
            return this._containerInstanceFieldWindowFlowDirectionUpdater_1_132;
        }

        // The field is copied into a local so that Wait and Release act on the same object even if
        // another thread sets the field to null in between. A null here means the instance has
        // already been published, so no waiting happens.
        var containerInstanceLock_1_133 = this._containerInstanceLock_1_133;
        containerInstanceLock_1_133?.Wait();

        try
        {
            // This second check is needed because another thread may have finished the instance
            // while this one waited. For example, if threads A and B both miss the fast path, A
            // builds the instance while B blocks at Wait; B then returns A's instance here, so the
            // constructor runs only once.
            if (!(this._containerInstanceFieldWindowFlowDirectionUpdater_1_132 is null))
            {
                return this._containerInstanceFieldWindowFlowDirectionUpdater_1_132;
            }

            // This check happens before the counter is incremented and outside the inner try, so
            // throwing here skips both the exception handler and the decrement.
            if (this.Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.WindowFlowDirectionUpdater\" instance anymore.");
            }
            try
            {
                // The counter tracks resolutions still in flight; the matching decrement in the
                // finally block keeps it balanced on both success and failure. With one resolution
                // running, it goes from 0 to 1 and back to 0.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The text view model, culture info and logger are resolved eagerly through their
                // own cached getters while this getter's lock is held; the scheduler is not.
                var new_0 = new global::DeepL.Views.WindowFlowDirectionUpdater(this.GetContainerInstanceCurrentTextsViewModel_40_0(), this.GetContainerInstanceCurrentCultureInfo_39_0(), new global::System.Lazy<global::DeepL.Utilities.Scheduling.IHaveMainScheduler>(() =>
                    {
                        // The deferred resolution keeps its own pair of collections, separate from
                        // the outer call's, because it may run long after the outer getter has
                        // returned.
                        var transientScopeDisposal = new global::System.Collections.Generic.List<object>();
                        var disposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        // This check runs at the moment Value is first read, so a container
                        // disposed between construction and first use throws
                        // ObjectDisposedException here.
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Scheduling.IHaveMainScheduler\" instance anymore.");
                        }

                        try
                        {
                            global::DeepL.Utilities.Scheduling.IHaveMainScheduler? result;
                            
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The Create call fills disposal and transientScopeDisposal with what
                            // it creates, and those objects are registered with the container
                            // below.
                            result = this.CreateIHaveMainScheduler_187_2(disposal, transientScopeDisposal);

                            // The check is repeated after creation because disposal may have
                            // started while the scheduler was being built. Throwing here sends the
                            // freshly collected objects to the exception handler instead of
                            // registering them.
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Scheduling.IHaveMainScheduler\" instance anymore.");
                            }

                            // The whole local stack is pushed onto _disposal_1_5 as a single
                            // entry, even when it is empty.
                            this._disposal_1_5.Push(disposal);

                            // A List is not safe for concurrent writers, so appends to the shared
                            // transient-scope list are serialized by this lock and released in the
                            // finally block.
                            this.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                this.transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24.Release();
                            }

                            // The null-forgiving operator only silences the nullable warning; the
                            // value is whatever CreateIHaveMainScheduler_187_2 returned.
                            return result!;
                        }
                        catch (global::System.Exception exception)
                        {
                            // Whatever the utility returns is thrown, so the exception escapes
                            // through Value and the Lazy gets no result.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                        }
                        finally
                        {
                            // This decrement pairs with the increment at the start of the try and
                            // runs on both success and failure.
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);

                            // ReleaseDisposeAsync_0_21 receives the disposed flag, the counter and
                            // releaseDisposeAsync_1_22 by reference after each decrement, so it
                            // sees the counter as it stands once this resolution has finished.
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }),
                    this.GetContainerInstanceLogger_34_0());
                // A disposal that began while the constructor ran is caught here, before anything
                // is registered or cached.
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.WindowFlowDirectionUpdater\" instance anymore.");
                }

                // Registration happens before the field is assigned, so the instance is tracked by
                // the container before any other caller can see it.
                this._disposal_1_5.Push(disposal);

                this.transientScopeDisposalLock_1_24.Wait();
                try
                {
                    this.transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24.Release();
                }

                // The field is assigned last. The lock-free fast path therefore only sees an
                // instance whose creation and registration have completed.
                this._containerInstanceFieldWindowFlowDirectionUpdater_1_132 = new_0;

            }
            catch (global::System.Exception exception)
            {
                // On this path the field stays null and the lock field is not cleared, so the next
                // caller takes the lock and tries the construction again.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
            }
            finally
            {
                // The decrement runs after the catch, so the counter is back down before the
                // caller sees the rethrown exception.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);

                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
            }

        }
        finally
        {
            // The release sits in an outer finally, so it also runs after the early return at the
            // re-check and after a throw, and a waiting thread is never left blocked.
            containerInstanceLock_1_133?.Release();
        }

        // This line is reached only when this call built the instance; early returns and throws
        // skip it. Clearing the field lets later callers, who return at the fast path anyway, skip
        // the lock, while a thread that copied the lock earlier still releases that same object.
        this._containerInstanceLock_1_133 = null;
        return this._containerInstanceFieldWindowFlowDirectionUpdater_1_132;
    }

    /// <summary>
    /// Returns the single FileSystem of this container, built with the same locking and disposal
    /// steps as the updater getter. Its only dependency is a factory that turns a string array into
    /// an IIniFile.
    /// </summary>
    private global::DeepL.Utilities.FileSystem.FileSystem GetContainerInstanceFileSystem_106_0()
    {
        var transientScopeDisposal = new global::System.Collections.Generic.List<object>();
        var disposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (!(this._containerInstanceFieldFileSystem_1_134 is null))
        {
            return this._containerInstanceFieldFileSystem_1_134;
        }

        var containerInstanceLock_1_135 = this._containerInstanceLock_1_135;
        containerInstanceLock_1_135?.Wait();

        try
        {
            if (!(this._containerInstanceFieldFileSystem_1_134 is null))
            {
                return this._containerInstanceFieldFileSystem_1_134;
            }

            if (this.Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.FileSystem.FileSystem\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The Func is stored by FileSystem and runs on every invocation, with nothing
                // cached. Each call passes its string array to CreateIIniFile_257_3 and returns a
                // new IIniFile, so two calls give two separate objects.
                var new_0 = new global::DeepL.Utilities.FileSystem.FileSystem(new global::System.Func<global::System.String[], global::DeepL.Utilities.FileSystem.IIniFile>((stringArray_194_0) =>
                    {
                        var transientScopeDisposal = new global::System.Collections.Generic.List<object>();
                        var disposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        // This check runs each time the factory is invoked, so calling it after
                        // the container is disposed throws ObjectDisposedException.
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.FileSystem.IIniFile\" instance anymore.");
                        }

                        try
                        {
                            global::DeepL.Utilities.FileSystem.IIniFile? result;
                            
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The array the caller passed is forwarded unchanged, together with
                            // this invocation's own collections.
                            result = this.CreateIIniFile_257_3(stringArray_194_0, disposal, transientScopeDisposal);

                            // The check is repeated after creation so that objects made during a
                            // disposal go to the exception handler instead of being registered.
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.FileSystem.IIniFile\" instance anymore.");
                            }

                            // Every factory call pushes its own stack, so _disposal_1_5 gains one
                            // entry per IIniFile requested.
                            this._disposal_1_5.Push(disposal);

                            this.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                this.transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24.Release();
                            }

                            return result!;
                        }
                        catch (global::System.Exception exception)
                        {
                            // On failure, nothing from this invocation is registered; the utility
                            // receives the collected objects and its return value is thrown to the
                            // factory's caller.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);

                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }));
                // This check covers a disposal that started while the FileSystem constructor ran.
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.FileSystem.FileSystem\" instance anymore.");
                }

                this._disposal_1_5.Push(disposal);

                this.transientScopeDisposalLock_1_24.Wait();
                try
                {
                    this.transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24.Release();
                }

                // The field is published only after the stack and the list have been handed to the
                // container.
                this._containerInstanceFieldFileSystem_1_134 = new_0;

            }
            catch (global::System.Exception exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);

                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
            }

        }
        finally
        {
            containerInstanceLock_1_135?.Release();
        }

        // This line is reached only by the call that built the FileSystem.
        this._containerInstanceLock_1_135 = null;
        return this._containerInstanceFieldFileSystem_1_134;
    }

    /// <summary>
    /// Returns the single OptionsRepository of this container. Unlike the other getters here, it
    /// calls the repository's IInitializer.Initialize before caching, so no caller ever receives an
    /// uninitialized repository.
    /// </summary>
    private global::DeepL.Persistence.Option.OptionsRepository GetContainerInstanceOptionsRepository_107_0()
    {
        var transientScopeDisposal = new global::System.Collections.Generic.List<object>();
        var disposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (!(this._containerInstanceFieldOptionsRepository_1_136 is null))
        {
            return this._containerInstanceFieldOptionsRepository_1_136;
        }

        var containerInstanceLock_1_137 = this._containerInstanceLock_1_137;
        containerInstanceLock_1_137?.Wait();

        try
        {
            if (!(this._containerInstanceFieldOptionsRepository_1_136 is null))
            {
                return this._containerInstanceFieldOptionsRepository_1_136;
            }

            if (this.Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.OptionsRepository\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The paths, serializer, app info and logger come from their cached getters. The
                // stream-provider factory is a Func that resolves a new IStreamProvider for each
                // string it is given.
                var new_0 = new global::DeepL.Persistence.Option.OptionsRepository(this.GetContainerInstanceAppSpecificPaths_87_0(), new global::System.Func<global::System.String, global::DeepL.Persistence.IStreamProvider>((string_195_0) =>
                    {
                        var transientScopeDisposal = new global::System.Collections.Generic.List<object>();
                        var disposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        // The check runs on each invocation of the factory, possibly long after
                        // the repository was built.
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.IStreamProvider\" instance anymore.");
                        }

                        try
                        {
                            global::DeepL.Persistence.IStreamProvider? result;
                            
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The string argument goes straight to CreateIStreamProvider_258_3,
                            // and no provider is cached by the container.
                            result = this.CreateIStreamProvider_258_3(string_195_0, disposal, transientScopeDisposal);

                            // A disposal that started during creation is caught here, before this
                            // invocation's stack and list are registered.
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.IStreamProvider\" instance anymore.");
                            }

                            // Each call of the factory adds one more stack to _disposal_1_5.
                            this._disposal_1_5.Push(disposal);

                            this.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                this.transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24.Release();
                            }

                            return result!;
                        }
                        catch (global::System.Exception exception)
                        {
                            // The utility receives this invocation's collections, and whatever it
                            // returns is thrown to the repository.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);

                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }), this.GetContainerInstanceJsonPersistenceSerializer_196_0(), this.GetContainerInstanceAppInfo_45_0(), this.GetContainerInstanceLogger_34_0());
                ((global::DeepL.Utilities.DI.IInitializer)new_0).Initialize();
                // Initialize has already run at this point. If it throws, control jumps to the
                // catch block, the field stays null and the lock stays in place, so a later call
                // builds and initializes a fresh repository.
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.OptionsRepository\" instance anymore.");
                }

                this._disposal_1_5.Push(disposal);

                this.transientScopeDisposalLock_1_24.Wait();
                try
                {
                    this.transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24.Release();
                }

                // The field is set only after Initialize succeeds and registration is done, so the
                // fast path never returns a half-initialized repository.
                this._containerInstanceFieldOptionsRepository_1_136 = new_0;

            }
            catch (global::System.Exception exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);

                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
            }

        }
        finally
        {
            containerInstanceLock_1_137?.Release();
        }

        // This line is reached only on the path that built and initialized the repository.
        this._containerInstanceLock_1_137 = null;
        return this._containerInstanceFieldOptionsRepository_1_136;
    }

    /// <summary>
    /// Returns the single WindowsDataProtector of this container. The protector is built with a
    /// parameterless constructor, so none of the other getters are involved.
    /// </summary>
    private global::DeepL.Utilities.Security.WindowsDataProtector GetContainerInstanceWindowsDataProtector_108_0()
    {
        var transientScopeDisposal = new global::System.Collections.Generic.List<object>();
        var disposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (!(this._containerInstanceFieldWindowsDataProtector_1_138 is null))
        {
            return this._containerInstanceFieldWindowsDataProtector_1_138;
        }

        var containerInstanceLock_1_139 = this._containerInstanceLock_1_139;
        containerInstanceLock_1_139?.Wait();

        try
        {
            if (!(this._containerInstanceFieldWindowsDataProtector_1_138 is null))
            {
                return this._containerInstanceFieldWindowsDataProtector_1_138;
            }

            if (this.Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Security.WindowsDataProtector\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // No factories or dependencies are created here, so the local collections stay
                // empty.
                var new_0 = new global::DeepL.Utilities.Security.WindowsDataProtector();
                // The post-construction disposal check still applies, so a container disposed
                // while this call ran throws instead of caching the protector.
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Security.WindowsDataProtector\" instance anymore.");
                }

                // The stack pushed here holds no objects, because nothing was added to it during
                // this resolution.
                this._disposal_1_5.Push(disposal);

                this.transientScopeDisposalLock_1_24.Wait();
                try
                {
                    this.transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24.Release();
                }

                // The protector is cached only when the construction and both disposal checks have
                // passed.
                this._containerInstanceFieldWindowsDataProtector_1_138 = new_0;

            }
            catch (global::System.Exception exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);

                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
            }

        }
        finally
        {
            containerInstanceLock_1_139?.Release();
        }

        // After this, later calls take the lock-free path only.
        this._containerInstanceLock_1_139 = null;
        return this._containerInstanceFieldWindowsDataProtector_1_138;
    }

    /// <summary>
    /// Returns the single OidcService of this container. This is the only getter here that also
    /// registers the built service itself for disposal.
    /// </summary>
    private global::DeepL.Rpc.Oidc.OidcService GetContainerInstanceOidcService_109_0()
    {
        var transientScopeDisposal = new global::System.Collections.Generic.List<object>();
        var disposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (!(this._containerInstanceFieldOidcService_1_140 is null))
        {
            return this._containerInstanceFieldOidcService_1_140;
        }

        var containerInstanceLock_1_141 = this._containerInstanceLock_1_141;
        containerInstanceLock_1_141?.Wait();

        try
        {
            if (!(this._containerInstanceFieldOidcService_1_140 is null))
            {
                return this._containerInstanceFieldOidcService_1_140;
            }

            if (this.Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.OidcService\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Most arguments come from their own cached getters and are resolved while this
                // lock is held. The OidcBrowserProxy is created with new right here, wrapping the
                // DisplayOidcBrowser instance, so a proxy is made only when the service is built.
                var new_0 = new global::DeepL.Rpc.Oidc.OidcService(this.GetContainerInstanceAppConfiguration_29_0(), this.GetContainerInstanceAppConfigurationRegistry_30_0(), this.GetContainerInstanceOidcBrowserStrategyFactory_197_0(), this.GetContainerInstanceOidcRouteConfiguration_198_0(), new global::DeepL.ViewModels.Oidc.Browser.OidcBrowserProxy(this.GetContainerInstanceDisplayOidcBrowser_259_0()), this.GetContainerInstanceLogger_34_0(), this.GetContainerInstanceOidcHttpClientFactory_199_0(), this.GetContainerInstanceInstanceProxyHandling_192_0(), this.GetContainerInstanceRenewTokenHandler_200_0(), this.GetContainerInstanceRenewLegacyTokenHandler_201_0(), this.GetContainerInstanceLegacyRenewRequester_202_0(), this.GetContainerInstanceAppIndependentSchedulersOwner_46_0(), this.GetContainerInstanceOidcDiscovery_203_0(),
                    new global::System.Lazy<global::DeepL.Rpc.Oidc.NonInteractive.INonInteractiveLogin>(() =>
                    {
                        var transientScopeDisposal = new global::System.Collections.Generic.List<object>();
                        var disposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        // The non-interactive login is resolved only when the service first reads
                        // Value, so this check applies at that moment rather than at construction.
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.NonInteractive.INonInteractiveLogin\" instance anymore.");
                        }

                        try
                        {
                            global::DeepL.Rpc.Oidc.NonInteractive.INonInteractiveLogin? result;
                            
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // CreateINonInteractiveLogin_260_2 fills this deferred resolution's
                            // own collections, which are registered with the container below.
                            result = this.CreateINonInteractiveLogin_260_2(disposal, transientScopeDisposal);

                            // The check is repeated after creation so that a login built during a
                            // disposal is handed to the exception handler instead of being
                            // registered.
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.NonInteractive.INonInteractiveLogin\" instance anymore.");
                            }

                            this._disposal_1_5.Push(disposal);

                            this.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                this.transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24.Release();
                            }

                            return result!;
                        }
                        catch (global::System.Exception exception)
                        {
                            // The returned exception is thrown, so the failure surfaces through
                            // Value.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);

                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }));
                // The service is pushed onto this call's local stack before that stack joins
                // _disposal_1_5, so the container tracks the service for disposal together with
                // everything else this resolution created.
                disposal.Push(new_0);

                // If the container is disposed at this point, the throw passes the local stack,
                // which now includes the service, to the exception handler.
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.OidcService\" instance anymore.");
                }

                this._disposal_1_5.Push(disposal);

                this.transientScopeDisposalLock_1_24.Wait();
                try
                {
                    this.transientScopeDisposal_1_23.AddRange(transientScopeDisposal);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24.Release();
                }

                // The field is published only after the service has been registered for disposal.
                this._containerInstanceFieldOidcService_1_140 = new_0;

            }
            catch (global::System.Exception exception)
            {
                // On this path the field stays null, so a later call constructs a new service
                // instead of returning the failed one.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposal, transientScopeDisposal);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);

                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
            }

        }
        finally
        {
            containerInstanceLock_1_141?.Release();
        }

        // This line is reached only by the call that built and registered the service.
        this._containerInstanceLock_1_141 = null;
        return this._containerInstanceFieldOidcService_1_140;
    }

}
#pragma warning restore CS8019 // Unnecessary using directive.
