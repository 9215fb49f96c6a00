/*
 * Lazily builds and caches one container-wide instance each of a message box display, an external
 * sites display, a system time observer, a preferences view display and a text translator route
 * configuration. Each getter first returns its cached field without locking. Otherwise it waits on
 * that instance's own lock, checks the field again, refuses to build once the container is
 * disposed, and resolves dependencies through other container getters. Before caching the result,
 * it registers its disposal scope and transient disposables with the container. A successful build
 * clears the per-instance lock field, so later calls never wait; the message box and preferences
 * getters also hand out factory delegates that build new objects on each call.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Resources;
using System.Security.Cryptography;
using System.IO.Compression;
using System.IO.Pipes;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using DeepL.Utilities.Logging;
using DeepL.Utilities;
using DeepL.Utilities.Performance;
using DeepL.ViewModels.Oidc;
using DeepL.Views.Browser.Initialization;
using DeepL.Models.Localization;
using DeepL.ViewModels.Localization;
using DeepL.Models.FeatureGates;
using DeepL.Views.SleepMode;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.MainWindow;
using DeepL.DI;
using DeepL.ViewModels.Notifications;
using DeepL.Models.NativeMessaging;
using DeepL.Models.ABExperimentation;
using DeepL.ViewModels.Settings;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Returns the single DisplayMessageBox, built from three factory delegates and the current
        /// active window. The delegates capture this container, so each later invocation runs its
        /// own disposed check and creates a new object with its own disposal scope, long after this
        /// method has returned.
        /// </summary>
        private DeepL.Views.Dialogs.DisplayMessageBox GetContainerInstanceDisplayMessageBox_133_0()
        {
            // Both collections are allocated on every call, including calls that return the cached
            // field at once; they only matter when this call does the build, and are passed to
            // DisposeExceptionHandlingSyncOnly_0_19 if the build throws.
            System.Collections.Generic.List<object> listOfTransientDisposables_198_4 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> disposalScope_198_8 = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Unlocked fast path: once the field has been stored, every later caller returns here
            // without touching any lock.
            if (_containerInstanceFieldDisplayMessageBox_1_176 != null)
            {
                return _containerInstanceFieldDisplayMessageBox_1_176;
            }
            // The lock field is copied to a local so that the object waited on is the same object
            // released at the end, even if another thread clears the field meanwhile. A null lock
            // is only possible after a build has stored the field, and the check below then
            // returns that instance.
            var containerInstanceLock_1_177 = _containerInstanceLock_1_177;
            containerInstanceLock_1_177?.Wait();
            try
            {
                // Second check under the lock. For example, threads A and B both miss the first
                // check; A enters, builds and stores, while B waits; when A releases, B finds the
                // field set here and returns A's instance instead of building a second one.
                if (_containerInstanceFieldDisplayMessageBox_1_176 != null)
                {
                    return _containerInstanceFieldDisplayMessageBox_1_176;
                }
                // This check sits outside the inner try, so throwing here skips the counter
                // decrement; that is consistent, because the counter has not been incremented yet.
                if (Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.DisplayMessageBox\" instance anymore.");
                }
                try
                {
                    // The counter counts resolutions in progress on this container; nested getters
                    // called below raise it again. For example, with no other work it goes 0 to 1
                    // here, briefly to 2 inside each nested getter that builds, and back to 0 in
                    // the finally.
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Factory for the dialog view: given a view model and an owner window, it
                    // creates a new MessageBoxView through CreateMessageBoxView_278_4 on each
                    // call. Its disposal bookkeeping is scoped to that one call.
                    var localFunc111 = (DeepL.ViewModels.Dialogs.IMessageBoxViewModel iMessageBoxViewModel_234_0, System.Windows.Window window_234_1) =>
                    {
                        // Fresh per-call collections, handed to CreateMessageBoxView_278_4 so that
                        // anything it creates for this one view is recorded here rather than in
                        // the outer build's collections.
                        System.Collections.Generic.List<object> listOfTransientDisposables_234_6 = new System.Collections.Generic.List<object>();
                        System.Collections.Concurrent.ConcurrentStack<object> disposalScope_234_10 = new System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.MessageBoxView\" instance anymore.");
                        }
                        try
                        {
                            _ = System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            var localVar276 = CreateMessageBoxView_278_4(iMessageBoxViewModel_234_0, window_234_1, disposalScope_234_10, listOfTransientDisposables_234_6);
                            // Disposal is checked again after creation because the container may
                            // have been disposed while the view was being built; throwing here
                            // reaches the catch with the filled scope and list.
                            if (Disposed_1_2)
                            {
                                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.MessageBoxView\" instance anymore.");
                            }
                            // The whole per-call scope stack is pushed onto the container's
                            // disposal stack, so its contents are released together with the
                            // container. The transient disposables are merged under
                            // transientScopeDisposalLock_1_24 because every getter and factory
                            // adds to that same shared collection.
                            _disposal_1_5.Push(disposalScope_234_10);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(listOfTransientDisposables_234_6);
                            }
                            finally
                            {
                                // Release sits in a finally so a failing AddRange cannot leave the
                                // shared lock held and block every later resolution.
                                _ = transientScopeDisposalLock_1_24.Release();
                            }
                            return localVar276;
                        }
                        catch (System.Exception exception_234_16)
                        {
                            // Any failure, including the disposed checks above, passes the
                            // exception together with this call's scope and list to
                            // DisposeExceptionHandlingSyncOnly_0_19, and whatever it returns is
                            // what gets thrown.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_234_16, disposalScope_234_10, listOfTransientDisposables_234_6);
                        }
                        finally
                        {
                            // Decrement balances the increment inside this try. The counter, the
                            // disposed flag and releaseDisposeAsync_1_22 are then handed to
                            // ReleaseDisposeAsync_0_21 on every exit, whether the call succeeded
                            // or failed.
                            _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Factory for the dialog's view model: given a pair of strings and the list of
                    // button view models, it creates a new IMessageBoxViewModel through
                    // CreateIMessageBoxViewModel_279_4 on each call. The bookkeeping is the same
                    // as in the view factory above.
                    var localFunc112 = (System.Tuple<string, string> tuple_235_0, System.Collections.Generic.IReadOnlyList<DeepL.ViewModels.Dialogs.IMessageBoxButtonViewModel> iReadOnlyList_235_1) =>
                    {
                        System.Collections.Generic.List<object> listOfTransientDisposables_235_6 = new System.Collections.Generic.List<object>();
                        System.Collections.Concurrent.ConcurrentStack<object> disposalScope_235_10 = new System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Dialogs.IMessageBoxViewModel\" instance anymore.");
                        }
                        try
                        {
                            _ = System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The per-call scope and list go in with the inputs, so objects
                            // created for this view model are tracked per call and registered with
                            // the container only on success.
                            var localVar277 = CreateIMessageBoxViewModel_279_4(tuple_235_0, iReadOnlyList_235_1, disposalScope_235_10, listOfTransientDisposables_235_6);
                            if (Disposed_1_2)
                            {
                                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Dialogs.IMessageBoxViewModel\" instance anymore.");
                            }
                            // As in the view factory, the per-call scope joins the container's
                            // disposal stack only after the second disposed check has passed.
                            _disposal_1_5.Push(disposalScope_235_10);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(listOfTransientDisposables_235_6);
                            }
                            finally
                            {
                                _ = transientScopeDisposalLock_1_24.Release();
                            }
                            return localVar277;
                        }
                        catch (System.Exception exception_235_16)
                        {
                            // Same failure path as the view factory: the partially filled per-call
                            // scope and list travel with the exception to the dispose utility.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_235_16, disposalScope_235_10, listOfTransientDisposables_235_6);
                        }
                        finally
                        {
                            _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Factory for a single dialog button: each MessageBoxButtonInfo passed in
                    // yields a new IMessageBoxButtonViewModel through
                    // CreateIMessageBoxButtonViewModel_280_3. Its results can be collected into
                    // the list that the view-model factory takes.
                    var localFunc113 = (DeepL.ViewModels.Dialogs.Display.MessageBoxButtonInfo messageBoxButtonInfo_236_0) =>
                    {
                        System.Collections.Generic.List<object> listOfTransientDisposables_236_6 = new System.Collections.Generic.List<object>();
                        System.Collections.Concurrent.ConcurrentStack<object> disposalScope_236_10 = new System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Dialogs.IMessageBoxButtonViewModel\" instance anymore.");
                        }
                        try
                        {
                            _ = System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // Unlike the other two factories, this one takes a single input, the
                            // button info, plus its own scope and list.
                            var localVar278 = CreateIMessageBoxButtonViewModel_280_3(messageBoxButtonInfo_236_0, disposalScope_236_10, listOfTransientDisposables_236_6);
                            if (Disposed_1_2)
                            {
                                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Dialogs.IMessageBoxButtonViewModel\" instance anymore.");
                            }
                            // Registered with the container the same way as the other factory
                            // products, after the post-creation disposed check.
                            _disposal_1_5.Push(disposalScope_236_10);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(listOfTransientDisposables_236_6);
                            }
                            finally
                            {
                                _ = transientScopeDisposalLock_1_24.Release();
                            }
                            return localVar278;
                        }
                        catch (System.Exception exception_236_16)
                        {
                            // Failure path matches the other factories, so a button that fails
                            // part-way passes its own scope to the dispose utility, not the outer
                            // build's.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_236_16, disposalScope_236_10, listOfTransientDisposables_236_6);
                        }
                        finally
                        {
                            _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The current active window is itself a cached container instance, resolved
                    // once while building; the DisplayMessageBox keeps whichever window object
                    // this call returns.
                    var localVar250 = GetContainerInstanceCurrentActiveWindow_121_0();
                    // The three factories are passed in view, view model, button order, matching
                    // the constructor's parameter order.
                    var localVar251 = new DeepL.Views.Dialogs.DisplayMessageBox(localFunc111, localFunc112, localFunc113, localVar250);
                    // Post-construction disposed check: if the container was disposed during the
                    // build, the new instance is not cached and the catch handles cleanup.
                    if (Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.DisplayMessageBox\" instance anymore.");
                    }
                    // The outer scope joins the container's disposal stack before the field is
                    // set, so anything recorded in it during the build is released with the
                    // container.
                    _disposal_1_5.Push(disposalScope_198_8);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(listOfTransientDisposables_198_4);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is set only after registration succeeds. If any earlier step
                    // throws, the field stays null and the next caller rebuilds from the start.
                    _containerInstanceFieldDisplayMessageBox_1_176 = localVar251;
                }
                catch (System.Exception exception_198_14)
                {
                    // Build failures pass the outer scope and list to the dispose utility and
                    // rethrow its result; the lock is still released by the outer finally.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_198_14, disposalScope_198_8, listOfTransientDisposables_198_4);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Release happens on every exit, including the early return at the second check
                // and a failed build, so waiting threads are never stranded; after a failure the
                // next one attempts its own build.
                containerInstanceLock_1_177?.Release();
            }
            // Only a successful build reaches this line: early returns and exceptions skip it. The
            // lock therefore stays in place until an instance exists, and afterwards callers skip
            // locking entirely.
            _containerInstanceLock_1_177 = null;
            return _containerInstanceFieldDisplayMessageBox_1_176;
        }
        /// <summary>
        /// Returns the single DisplayExternalSites, built with the same lock, disposal and caching
        /// pattern from two route configurations, a process helper and the event aggregator.
        /// </summary>
        private DeepL.ViewModels.Dialogs.DisplayExternalSites GetContainerInstanceDisplayExternalSites_134_0()
        {
            // As in every getter here, these collections only take effect if this call ends up
            // doing the build.
            System.Collections.Generic.List<object> listOfTransientDisposables_209_4 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> disposalScope_209_8 = new System.Collections.Concurrent.ConcurrentStack<object>();
            if (_containerInstanceFieldDisplayExternalSites_1_178 != null)
            {
                return _containerInstanceFieldDisplayExternalSites_1_178;
            }
            // Same lock handoff as above: the local copy keeps Wait and Release on one object, and
            // a null lock means the instance already exists.
            var containerInstanceLock_1_179 = _containerInstanceLock_1_179;
            containerInstanceLock_1_179?.Wait();
            try
            {
                if (_containerInstanceFieldDisplayExternalSites_1_178 != null)
                {
                    return _containerInstanceFieldDisplayExternalSites_1_178;
                }
                if (Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Dialogs.DisplayExternalSites\" instance anymore.");
                }
                try
                {
                    // Raised before the nested getters below, which raise and lower the counter
                    // again around their own builds.
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Both the route configuration and the base route configuration are cached
                    // container instances, so other consumers of those types share the same
                    // objects.
                    var localVar299 = GetContainerInstanceRouteConfiguration_206_0();
                    var localVar300 = GetContainerInstanceBaseRouteConfiguration_237_0();
                    var localVar301 = GetContainerInstanceFileSystem_106_0();
                    var localVar302 = GetContainerInstanceLogger_34_0();
                    // ProcessHelper is created directly rather than through a caching getter;
                    // because this getter builds only once, one helper is made, owned by this
                    // DisplayExternalSites and not pushed into any disposal scope here.
                    var localVar303 = new DeepL.Utilities.Process.ProcessHelper(localVar301, localVar302);
                    var localVar304 = GetContainerInstanceEventAggregator_61_0();
                    // Constructor arguments are in route configuration, base route configuration,
                    // process helper, event aggregator order.
                    var localVar305 = new DeepL.ViewModels.Dialogs.DisplayExternalSites(localVar299, localVar300, localVar303, localVar304);
                    if (Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Dialogs.DisplayExternalSites\" instance anymore.");
                    }
                    // Registration precedes caching, as in the message box getter, so a failure
                    // here leaves the field null for a retry.
                    _disposal_1_5.Push(disposalScope_209_8);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(listOfTransientDisposables_209_4);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }
                    // Stored only on success; later callers take the unlocked fast path.
                    _containerInstanceFieldDisplayExternalSites_1_178 = localVar305;
                }
                catch (System.Exception exception_209_14)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_209_14, disposalScope_209_8, listOfTransientDisposables_209_4);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_179?.Release();
            }
            // Cleared only after a successful build, for the same reason as in the message box
            // getter.
            _containerInstanceLock_1_179 = null;
            return _containerInstanceFieldDisplayExternalSites_1_178;
        }
        /// <summary>
        /// Returns the single SystemTimeObserver. It is the only getter in this file that pushes
        /// its own product onto its disposal scope, so the observer is disposed through the
        /// container's disposal stack.
        /// </summary>
        private DeepL.Views.Helper.SystemTimeObserver GetContainerInstanceSystemTimeObserver_135_0()
        {
            System.Collections.Generic.List<object> listOfTransientDisposables_210_4 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> disposalScope_210_8 = new System.Collections.Concurrent.ConcurrentStack<object>();
            if (_containerInstanceFieldSystemTimeObserver_1_180 != null)
            {
                return _containerInstanceFieldSystemTimeObserver_1_180;
            }
            // Per-instance lock, used exactly like the other getters' locks and cleared after the
            // first success.
            var containerInstanceLock_1_181 = _containerInstanceLock_1_181;
            containerInstanceLock_1_181?.Wait();
            try
            {
                if (_containerInstanceFieldSystemTimeObserver_1_180 != null)
                {
                    return _containerInstanceFieldSystemTimeObserver_1_180;
                }
                if (Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Helper.SystemTimeObserver\" instance anymore.");
                }
                try
                {
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Built with no dependencies, so this getter calls no other container getters.
                    var localVar306 = new DeepL.Views.Helper.SystemTimeObserver();
                    // Pushed before the disposed check, so if the check below throws, the catch
                    // receives a scope that already holds the observer and the dispose utility can
                    // release it.
                    disposalScope_210_8.Push(localVar306);
                    if (Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Helper.SystemTimeObserver\" instance anymore.");
                    }
                    // The scope holding the observer joins the container's disposal stack here;
                    // until this push, the observer is owned only by the local scope.
                    _disposal_1_5.Push(disposalScope_210_8);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(listOfTransientDisposables_210_4);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }
                    // Cached only after the scope holding it is registered.
                    _containerInstanceFieldSystemTimeObserver_1_180 = localVar306;
                }
                catch (System.Exception exception_210_14)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_210_14, disposalScope_210_8, listOfTransientDisposables_210_4);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_181?.Release();
            }
            _containerInstanceLock_1_181 = null;
            return _containerInstanceFieldSystemTimeObserver_1_180;
        }
        /// <summary>
        /// Returns the single DisplayPreferencesView, built from the dispatcher scheduler owner and
        /// a factory that creates a new PreferencesViewDisplay for a requested preference page.
        /// </summary>
        private DeepL.Views.Preferences.DisplayPreferencesView GetContainerInstanceDisplayPreferencesView_137_0()
        {
            System.Collections.Generic.List<object> listOfTransientDisposables_212_4 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> disposalScope_212_8 = new System.Collections.Concurrent.ConcurrentStack<object>();
            if (_containerInstanceFieldDisplayPreferencesView_1_182 != null)
            {
                return _containerInstanceFieldDisplayPreferencesView_1_182;
            }
            // Same per-instance lock and null-lock handoff as the other getters.
            var containerInstanceLock_1_183 = _containerInstanceLock_1_183;
            containerInstanceLock_1_183?.Wait();
            try
            {
                if (_containerInstanceFieldDisplayPreferencesView_1_182 != null)
                {
                    return _containerInstanceFieldDisplayPreferencesView_1_182;
                }
                if (Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.DisplayPreferencesView\" instance anymore.");
                }
                try
                {
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The scheduler owner is resolved before the factory is created, but the
                    // factory does not use it; only the view receives it.
                    var localVar308 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // The page argument is nullable, and null is passed straight through to
                    // CreatePreferencesViewDisplay_281_3. Each invocation gets its own disposed
                    // checks, counter change, scope and list, exactly like the message box
                    // factories.
                    Func<DeepL.ViewModels.Preferences.Display.ShowPreferencePage?, DeepL.Views.Preferences.PreferencesViewDisplay> localVar307 = (DeepL.ViewModels.Preferences.Display.ShowPreferencePage? showPreferencePage_238_0) =>
                    {
                        System.Collections.Generic.List<object> listOfTransientDisposables_238_6 = new System.Collections.Generic.List<object>();
                        System.Collections.Concurrent.ConcurrentStack<object> disposalScope_238_10 = new System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.PreferencesViewDisplay\" instance anymore.");
                        }
                        try
                        {
                            _ = System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // This call's scope and list travel with the page argument, so what
                            // each display creates is tracked per call.
                            var localVar311 = CreatePreferencesViewDisplay_281_3(showPreferencePage_238_0, disposalScope_238_10, listOfTransientDisposables_238_6);
                            if (Disposed_1_2)
                            {
                                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.PreferencesViewDisplay\" instance anymore.");
                            }
                            // The per-call scope joins the container's disposal stack only after
                            // creation and the second disposed check succeed.
                            _disposal_1_5.Push(disposalScope_238_10);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(listOfTransientDisposables_238_6);
                            }
                            finally
                            {
                                _ = transientScopeDisposalLock_1_24.Release();
                            }
                            return localVar311;
                        }
                        catch (System.Exception exception_238_16)
                        {
                            // A failed display creation passes only this call's scope and list to
                            // the dispose utility, leaving the cached view untouched.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_238_16, disposalScope_238_10, listOfTransientDisposables_238_6);
                        }
                        finally
                        {
                            _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Scheduler owner first, then the factory, matching the constructor.
                    var localVar310 = new DeepL.Views.Preferences.DisplayPreferencesView(localVar308, localVar307);
                    if (Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.DisplayPreferencesView\" instance anymore.");
                    }
                    // Registers the outer build's scope and list before caching, as in every
                    // getter here.
                    _disposal_1_5.Push(disposalScope_212_8);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(listOfTransientDisposables_212_4);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }
                    // Stored only on success; the factory captured inside it keeps working after
                    // this method returns, until the container is disposed.
                    _containerInstanceFieldDisplayPreferencesView_1_182 = localVar310;
                }
                catch (System.Exception exception_212_14)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_212_14, disposalScope_212_8, listOfTransientDisposables_212_4);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_183?.Release();
            }
            _containerInstanceLock_1_183 = null;
            return _containerInstanceFieldDisplayPreferencesView_1_182;
        }
        /// <summary>
        /// Returns the single TextTranslatorRouteConfiguration, assembled from settings, current
        /// culture, base route configuration, server information, a hidden-menu availability check,
        /// the logger and app info.
        /// </summary>
        private DeepL.ViewModels.Routing.TextTranslatorRouteConfiguration GetContainerInstanceTextTranslatorRouteConfiguration_138_0()
        {
            System.Collections.Generic.List<object> listOfTransientDisposables_213_4 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> disposalScope_213_8 = new System.Collections.Concurrent.ConcurrentStack<object>();
            if (_containerInstanceFieldTextTranslatorRouteConfiguration_1_184 != null)
            {
                return _containerInstanceFieldTextTranslatorRouteConfiguration_1_184;
            }
            // Per-instance lock with the same double-checked pattern and null-lock fast path.
            var containerInstanceLock_1_185 = _containerInstanceLock_1_185;
            containerInstanceLock_1_185?.Wait();
            try
            {
                if (_containerInstanceFieldTextTranslatorRouteConfiguration_1_184 != null)
                {
                    return _containerInstanceFieldTextTranslatorRouteConfiguration_1_184;
                }
                if (Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.TextTranslatorRouteConfiguration\" instance anymore.");
                }
                try
                {
                    // Every nested getter below may raise and lower the counter in turn; it
                    // returns to this getter's own increment once they finish.
                    _ = System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    var localVar313 = GetContainerInstanceGetSettings_165_0();
                    // The route configuration receives the result of DIE_Factory_ISettings applied
                    // to the cached GetSettings instance, not that instance itself.
                    var localVar314 = DIE_Factory_ISettings(localVar313);
                    var localVar315 = GetContainerInstanceCurrentCultureInfo_39_0();
                    // CultureParameterWorkaround and HiddenMenuAvailable are created directly
                    // rather than cached, but because this getter builds only once, each exists
                    // once for this configuration.
                    var localVar316 = new DeepL.Models.Localization.CultureParameterWorkaround();
                    var localVar317 = GetContainerInstanceBaseRouteConfiguration_237_0();
                    var localVar318 = GetContainerInstanceServerInformation_33_0();
                    var localVar319 = GetContainerInstanceAppSpecificPaths_87_0();
                    // HiddenMenuAvailable is built from the app-specific paths instance, which is
                    // itself resolved through its own caching getter just above.
                    var localVar320 = new DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(localVar319);
                    var localVar321 = GetContainerInstanceLogger_34_0();
                    var localVar322 = GetContainerInstanceAppInfo_45_0();
                    // Eight constructor arguments, in the order settings, culture, culture
                    // workaround, base route, server information, hidden menu, logger, app info.
                    var localVar323 = new DeepL.ViewModels.Routing.TextTranslatorRouteConfiguration(localVar314, localVar315, localVar316, localVar317, localVar318, localVar320, localVar321, localVar322);
                    if (Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.TextTranslatorRouteConfiguration\" instance anymore.");
                    }
                    // Registration of the build's scope and transient list comes before the field
                    // is set, as in the other getters.
                    _disposal_1_5.Push(disposalScope_213_8);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(listOfTransientDisposables_213_4);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }
                    // Stored only after registration succeeds; a failure leaves it null so the
                    // next call rebuilds.
                    _containerInstanceFieldTextTranslatorRouteConfiguration_1_184 = localVar323;
                }
                catch (System.Exception exception_213_14)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_213_14, disposalScope_213_8, listOfTransientDisposables_213_4);
                }
                finally
                {
                    _ = System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_185?.Release();
            }
            // Reached only after a successful build, so the lock survives failures and is dropped
            // once the instance exists.
            _containerInstanceLock_1_185 = null;
            return _containerInstanceFieldTextTranslatorRouteConfiguration_1_184;
        }
    }
}
