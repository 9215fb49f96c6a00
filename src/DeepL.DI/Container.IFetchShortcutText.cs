/*
 * Builds object graphs for the dependency-injection Container, with one private Create method per
 * requested interface or class, each wiring constructor arguments from per-call `new` expressions
 * and from `GetContainerInstance...` lookups. Every Create method ends with a
 * `ConcurrentStack<object>` and a `List<object>` supplied by the caller. Objects that need
 * disposal are pushed onto that stack, and transient scopes are added to that list, so whoever
 * owns the pair can dispose them later. Factory delegates handed to constructed objects run the
 * same guarded resolution every time they are invoked. That resolution checks `Disposed_1_2`,
 * counts the resolution in `resolutionCounter_1_21`, and files the new stack and list into
 * `_disposal_1_5` and `transientScopeDisposal_1_23`.
 */
using System.Reactive;
using DeepL.Models;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.Browser;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.Localization;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Session;
using DeepL.Models.Statistics;
using DeepL.Models.Translator;
using DeepL.Persistence;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Handling;
using DeepL.Persistence.TranslationHistory;
using DeepL.Rpc;
using DeepL.Rpc.Channel;
using DeepL.Rpc.Http;
using DeepL.Rpc.Interceptors;
using DeepL.Rpc.Oidc;
using DeepL.Rpc.Oidc.NonInteractive;
using DeepL.Rpc.Statistics;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.Utilities.Native.ActiveWindow;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.Url;
using DeepL.ViewModels;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.DocTrans.Bridge;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.Translator.Dto;
using DeepL.ViewModels.TranslationHistory;
using DeepL.Views;
using DeepL.Views.Assistant;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Clipboard;
using DeepL.Views.Dialogs;
using DeepL.Views.Preferences;
using DeepL.Views.SleepMode;
using DeepL.Views.Ui.Themes;
using DeepL.Views.Scheduling;
using DeepL.Views.TranslationHistory;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

#nullable enable
namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Collects eleven dependencies and passes them positionally to `FetchShortcutText`. The
        /// incoming observable is used twice: once to look up the `ActiveWindowProvider`, and once
        /// as the first constructor argument. Nothing built here is pushed onto the caller's stack,
        /// because the only objects created directly are the configuration, the native-methods
        /// object and the factory delegate.
        /// </summary>
        private global::DeepL.Models.Browser.IFetchShortcutText CreateIFetchShortcutText_175_3(
                global::System.IObservable<global::System.Reactive.Unit> @iObservable_175_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_175_1,
                global::System.Collections.Generic.List<object> @list_175_2)
        {
            // A fresh configuration object is created for every `FetchShortcutText` built here, so
            // two fetchers never share one configuration instance.
            global::DeepL.ViewModels.Clipboard.IFetchShortcutTextConfiguration @__fetchShortcutTextConfiguration_175_3 = new global::DeepL.ViewModels.Clipboard.FetchShortcutTextConfiguration(); // TransientWithoutDisposal SyncOnly
            // The same observable that `FetchShortcutText` receives is handed to the provider
            // lookup. Changing which observable is passed here changes what the provider is given,
            // independently of the fetcher.
            global::DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider @__activeWindowProvider_176_4 = GetContainerInstanceActiveWindowProvider_270_1(@iObservable_175_0);
            global::DeepL.Utilities.Native.INativeMethods @__iNativeMethods_177_5 = new global::DeepL.Utilities.Native.NativeMethods(); // TransientWithoutDisposal SyncOnly
            global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter @__iClipboardClipboardReaderWriter_178_6 = GetContainerInstanceClipboardReaderWriter_239_0();
            global::DeepL.Utilities.Logging.Logger @__iLogger_179_7 = GetContainerInstanceLogger_34_0();
            // `DIE_Factory_Program` is read as a value rather than called, so whatever it
            // currently holds is what the fetcher receives.
            global::DeepL.Utilities.Program.IProgram @__iProgram_180_8 = DIE_Factory_Program;
            // Two scheduler owners of different classes are passed, and the constructor tells them
            // apart only by position. The dispatcher-based owner must stay before the
            // app-independent one in the argument list further down.
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner @__iSchedulerOwner_181_9 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            global::DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner @__iSchedulerOwner_182_10 = GetContainerInstanceAppIndependentSchedulersOwner_46_0();
            // Builds nothing now. Each time the fetcher invokes this delegate with an action, a
            // new `IHwndSourceWrapper` is resolved for that action. Calling it three times yields
            // three wrappers, and three separate stacks end up in `_disposal_1_5`.
            global::System.Func<global::System.Action, global::DeepL.ViewModels.Clipboard.IHwndSourceWrapper> @func_183_11 = (@action_271_0) =>
                            {
                                // The list and stack are created per invocation, so disposables
                                // from one wrapper resolution are tracked separately from those of
                                // any other.
                                var list_192_0 = new global::System.Collections.Generic.List<object>();
                                var concurrentStack_193_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                                // Refuses to start a resolution once the container is disposed. At
                                // this point nothing has been created or counted yet, so the
                                // exception leaves no state to undo.
                                if (Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Clipboard.IHwndSourceWrapper\" instance anymore.");
                                }

                                try
                                {
                                    // The increment is the first statement inside the `try`, so
                                    // the decrement in the `finally` always pairs with it. For
                                    // example, two overlapping resolutions raise the counter from
                                    // 0 to 2, and both finish back at 0.
                                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                                    // The action given to the delegate is forwarded unchanged,
                                    // together with this invocation's own stack and list.
                                    var hwndSourceWrapper_194_2 = CreateIHwndSourceWrapper_326_3(@action_271_0, @concurrentStack_193_1, @list_192_0);

                                    // Checked again because disposal may have begun while the
                                    // wrapper was being created. Throwing here sends the freshly
                                    // collected stack and list to the catch handler instead of
                                    // registering them with a container that is shutting down.
                                    if (Disposed_1_2)
                                    {
                                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Clipboard.IHwndSourceWrapper\" instance anymore.");
                                    }

                                    // Pushing the whole per-call stack onto `_disposal_1_5` ties
                                    // the wrapper's disposables to the container's disposal rather
                                    // than to the caller.
                                    _disposal_1_5.Push(concurrentStack_193_1);
                                    // `transientScopeDisposal_1_23` is a plain list shared by all
                                    // resolutions, so `AddRange` runs only while holding this
                                    // lock. The release sits in a `finally` so that a throwing
                                    // `AddRange` cannot leave the lock held.
                                    transientScopeDisposalLock_1_24.Wait();
                                    try
                                    {
                                        transientScopeDisposal_1_23.AddRange(list_192_0);
                                    }
                                    finally
                                    {
                                        transientScopeDisposalLock_1_24.Release();
                                    }

                                    return hwndSourceWrapper_194_2;
                                }
                                catch (global::System.Exception exception)
                                {
                                    // Any failure, including the second disposal check, passes the
                                    // exception together with the partially filled stack and list
                                    // to `DisposeExceptionHandlingSyncOnly_0_19`, and whatever
                                    // exception that returns is thrown.
                                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_193_1, list_192_0);
                                }
                                finally
                                {
                                    // Runs on success and on failure alike. The counter is lowered
                                    // first, and then `ReleaseDisposeAsync_0_21` receives the
                                    // disposal flag, the updated counter and
                                    // `releaseDisposeAsync_1_22` by reference and value.
                                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                                }
                            }; // TransientSelfCreated False
            global::DeepL.Models.Session.SessionManager @__iSessionManager_184_12 = GetContainerInstanceSessionManager_111_0();

            // The argument order must match the `FetchShortcutText` constructor exactly. This
            // matters especially for the two scheduler owners, whose position is the only thing
            // that distinguishes them.
            return new global::DeepL.ViewModels.Clipboard.FetchShortcutText(
                    @iObservable_175_0,
                    @__fetchShortcutTextConfiguration_175_3,
                    @__activeWindowProvider_176_4,
                    @__iNativeMethods_177_5,
                    @__iClipboardClipboardReaderWriter_178_6,
                    @__iLogger_179_7,
                    @__iProgram_180_8,
                    @__iSchedulerOwner_181_9,
                    @__iSchedulerOwner_182_10,
                    @func_183_11,
                    @__iSessionManager_184_12);
        }

        /// <summary>
        /// Creates a new view model for the given history item on every call. The item is passed
        /// through unchanged, and the remaining five arguments come from container lookups. Nothing
        /// is pushed onto the stack or added to the list, so the caller has nothing to dispose for
        /// this object.
        /// </summary>
        private global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModel CreateITranslationHistoryItemViewModel_177_3(
                global::DeepL.Models.TranslationHistory.TranslationHistoryItem @translationHistoryItem_177_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_177_1,
                global::System.Collections.Generic.List<object> @list_177_2)
        {
            global::DeepL.ViewModels.Localization.Cultures @__cultures_177_3 = GetContainerInstanceCultures_220_0();
            global::DeepL.Models.Oidc.CurrentUserFeatures @__currentUserFeatures_178_4 = GetContainerInstanceCurrentUserFeatures_64_0();
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel @__currentTextsViewModelImplementation_179_5 = GetContainerInstanceCurrentTextsViewModel_40_0();
            global::DeepL.Utilities.DateTimeOffsetSource @__dateTimeOffsetSource_180_6 = GetContainerInstanceDateTimeOffsetSource_114_0();
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner @__iSchedulerOwner_181_7 = GetContainerInstanceDispatcherSchedulerOwner_49_0();

            return new global::DeepL.ViewModels.TranslationHistory.TranslationHistoryItemViewModel(
                    @translationHistoryItem_177_0,
                    @__cultures_177_3,
                    @__currentUserFeatures_178_4,
                    @__currentTextsViewModelImplementation_179_5,
                    @__dateTimeOffsetSource_180_6,
                    @__iSchedulerOwner_181_7);
        }

        /// <summary>
        /// Returns a `TranslationHistoryControl` as the position provider, so requesting
        /// `ITranslationHistoryItemViewModelPositionProvider` yields a new control on every call.
        /// That control is wired to the looked-up `TranslationHistoryViewModel`.
        /// </summary>
        private global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModelPositionProvider CreateITranslationHistoryItemViewModelPositionProvider_178_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_178_0,
                global::System.Collections.Generic.List<object> @list_178_1)
        {
            global::DeepL.ViewModels.TranslationHistory.TranslationHistoryViewModel @__iTranslationHistoryViewModel_178_2 = GetContainerInstanceTranslationHistoryViewModel_59_0();
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner @__iSchedulerOwner_179_3 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel @__currentTextsViewModelImplementation_180_4 = GetContainerInstanceCurrentTextsViewModel_40_0();
            global::DeepL.Views.App @__iAppResourcesProvider_181_5 = GetContainerInstanceApp_26_0();
            // A fresh resources provider is created for each control.
            global::DeepL.Views.Ui.Themes.IAppSpecificResourcesProvider @__iAppSpecificResourcesProvider_182_6 = new global::DeepL.Views.Ui.Themes.AppSpecificResourcesProvider()
            {
                // `AppResourcesProvider` is set by an object initializer, which runs after the
                // `AppSpecificResourcesProvider` constructor. Code inside that constructor
                // therefore cannot yet see the `App` instance.
                AppResourcesProvider = @__iAppResourcesProvider_181_5,
            }; // TransientWithoutDisposal SyncOnly

            // Only four arguments are passed. The `App` instance reaches the control indirectly,
            // through the resources provider built above.
            return new global::DeepL.Views.TranslationHistory.TranslationHistoryControl(
                    @__iTranslationHistoryViewModel_178_2,
                    @__iSchedulerOwner_179_3,
                    @__currentTextsViewModelImplementation_180_4,
                    @__iAppSpecificResourcesProvider_182_6);
        }

        /// <summary>
        /// Creates nothing itself, so the stack and list are left untouched, and the repository's
        /// lifetime is managed wherever `GetContainerInstanceDeveloperOptionsRepository_244_0`
        /// keeps it.
        /// </summary>
        private global::DeepL.Persistence.DeveloperOptions.IDeveloperOptionsRepository CreateIDeveloperOptionsRepository_180_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_180_0,
                global::System.Collections.Generic.List<object> @list_180_1)
        {
            return GetContainerInstanceDeveloperOptionsRepository_244_0();
        }

        /// <summary>
        /// Delegates to the container-instance lookup, so repeated requests get whatever that
        /// lookup returns rather than a new view model per call.
        /// </summary>
        private global::DeepL.ViewModels.Translator.Bridge.ITextTranslatorViewModel CreateITextTranslatorViewModel_184_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_184_0,
                global::System.Collections.Generic.List<object> @list_184_1)
        {
            return GetContainerInstanceTextTranslatorViewModel_60_0();
        }

        /// <summary>
        /// Like the other lookup-only methods here, it adds nothing to the caller's stack or list.
        /// </summary>
        private global::DeepL.ViewModels.Oidc.IOidcViewModel CreateIOidcViewModel_185_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_185_0,
                global::System.Collections.Generic.List<object> @list_185_1)
        {
            return GetContainerInstanceOidcViewModel_246_0();
        }

        /// <summary>
        /// Creates a new `DIE_DefaultTransientScope` for each request and lets that scope build the
        /// `AssistantDisplay`. The display's dependencies are therefore resolved within that scope
        /// rather than directly in the container.
        /// </summary>
        private global::DeepL.Views.Assistant.AssistantDisplay CreateAssistantDisplay_186_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_186_0,
                global::System.Collections.Generic.List<object> @list_186_1)
        {
            // `Container_214_8` is set to this container so the transient scope can reach back to
            // it during resolution.
            var @__transientScope_186_2 = new DIE_DefaultTransientScope() { Container_214_8 = this }; // TransientWithOwnDisposal SyncOnly
            // The scope goes into the caller's list rather than onto the stack, marking it as a
            // transient scope for the caller to dispose along with the rest of that list.
            @list_186_1.Add(@__transientScope_186_2);

            // The same list is handed to the scope, so anything the scope adds while building the
            // display lands in the caller's list as well.
            return @__transientScope_186_2.CreateTransientScopeAssistantDisplay_247_1(@list_186_1);
        }

        /// <summary>
        /// The `IHaveMainScheduler` request is answered with the `DispatcherSchedulerOwner`
        /// instance, the same lookup `CreateIFetchShortcutText_175_3` uses for its first scheduler
        /// owner.
        /// </summary>
        private global::DeepL.Utilities.Scheduling.IHaveMainScheduler CreateIHaveMainScheduler_187_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_187_0,
                global::System.Collections.Generic.List<object> @list_187_1)
        {
            return GetContainerInstanceDispatcherSchedulerOwner_49_0();
        }

        /// <summary>
        /// `DefaultTrackShortcut` receives a factory instead of a tracker. Each invocation resolves
        /// a new `IDefaultShortcutTracker` with its own stack and list, following the same
        /// disposal-checked sequence as the `IHwndSourceWrapper` delegate above.
        /// </summary>
        private global::DeepL.ViewModels.Clipboard.IDefaultTrackShortcut CreateIDefaultTrackShortcut_216_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_216_0,
                global::System.Collections.Generic.List<object> @list_216_1)
        {
            return new global::DeepL.Views.Clipboard.DefaultTrackShortcut(
                    () =>
                    {
                        var list_375_0 = new global::System.Collections.Generic.List<object>();
                        var concurrentStack_376_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        // Rejects creation up front once the container is disposed, before any
                        // counter change or allocation.
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Clipboard.IDefaultShortcutTracker\" instance anymore.");
                        }

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                            // The tracker is created with this invocation's own stack and list,
                            // which are filed with the container only after the second disposal
                            // check passes.
                            var defaultShortcutTracker_377_2 = CreateIDefaultShortcutTracker_381_2(@concurrentStack_376_1, @list_375_0);

                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Clipboard.IDefaultShortcutTracker\" instance anymore.");
                            }

                            // After this push, the tracker's disposables belong to the container,
                            // so disposing the container reaches them even though the tracker was
                            // created long after startup.
                            _disposal_1_5.Push(concurrentStack_376_1);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(list_375_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }

                            return defaultShortcutTracker_377_2;
                        }
                        catch (global::System.Exception exception)
                        {
                            // On any failure, the stack and list gathered so far go to
                            // `DisposeExceptionHandlingSyncOnly_0_19` together with the exception,
                            // and the exception it returns is rethrown.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_376_1, list_375_0);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            // Runs after every invocation, successful or not, so the counter
                            // returns to its earlier value before `ReleaseDisposeAsync_0_21` is
                            // consulted.
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
        }

        /// <summary>
        /// Creates a new shortcut object for the given key and makes the caller responsible for
        /// disposing it.
        /// </summary>
        private global::DeepL.ViewModels.Clipboard.IModifierLessSingleKeyTrackShortcut CreateIModifierLessSingleKeyTrackShortcut_217_3(
                global::System.Windows.Forms.Keys @keys_217_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_217_1,
                global::System.Collections.Generic.List<object> @list_217_2)
        {
            // The `Keys` value is passed straight to the constructor. For example, two calls with
            // the same key still produce two distinct objects.
            global::DeepL.ViewModels.Clipboard.IModifierLessSingleKeyTrackShortcut @__iModifierLessSingleKeyTrackShortcut_217_3 = new global::DeepL.Views.Clipboard.ModifierLessSingleKeyTrackShortcut(@keys_217_0); // TransientWithDisposal SyncOnly
            // The push onto the caller's stack is what ties this object's disposal to its owner.
            // Without it, nothing here would dispose the shortcut.
            concurrentStack_217_1.Push(@__iModifierLessSingleKeyTrackShortcut_217_3);

            return @__iModifierLessSingleKeyTrackShortcut_217_3;
        }

        /// <summary>
        /// Unlike the modifier-less variant, the result is not pushed onto the stack, so the caller
        /// is not given this object to dispose.
        /// </summary>
        private global::DeepL.ViewModels.Clipboard.IConfiguratedKeyTrackShortcut CreateIConfiguratedKeyTrackShortcut_218_3(
                global::DeepL.Utilities.Native.ShortcutKey @shortcutKey_218_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_218_1,
                global::System.Collections.Generic.List<object> @list_218_2)
        {
            // The `ShortcutKey` argument is the only constructor input; no container services are
            // involved.
            return new global::DeepL.Views.Clipboard.ConfiguratedTrackShortcut(
                    @shortcutKey_218_0);
        }

        /// <summary>
        /// The string array is passed to `IniFile` as given. No copy or validation happens here,
        /// and the object is not registered for disposal.
        /// </summary>
        private global::DeepL.Utilities.FileSystem.IIniFile CreateIIniFile_257_3(
                global::System.String[] @stringArray_257_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_257_1,
                global::System.Collections.Generic.List<object> @list_257_2)
        {
            return new global::DeepL.Utilities.FileSystem.IniFile(
                    @stringArray_257_0);
        }

        /// <summary>
        /// The string argument goes straight into `FileStreamProvider`, and the provider is not
        /// pushed onto the stack, so this method leaves nothing for the caller to dispose.
        /// </summary>
        private global::DeepL.Persistence.IStreamProvider CreateIStreamProvider_258_3(
                global::System.String @string_258_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_258_1,
                global::System.Collections.Generic.List<object> @list_258_2)
        {
            return new global::DeepL.Persistence.FileStreamProvider(
                    @string_258_0);
        }

        /// <summary>
        /// Resolves through the container-instance lookup; this method creates nothing.
        /// </summary>
        private global::DeepL.Rpc.Oidc.NonInteractive.INonInteractiveLogin CreateINonInteractiveLogin_260_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_260_0,
                global::System.Collections.Generic.List<object> @list_260_1)
        {
            return GetContainerInstanceNonInteractiveLogin_310_0();
        }

        /// <summary>
        /// Forwards to `GetContainerInstanceMetadataProvider_311_0` without touching the caller's
        /// stack or list.
        /// </summary>
        private global::DeepL.Rpc.IMetadataProvider CreateIMetadataProvider_261_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_261_0,
                global::System.Collections.Generic.List<object> @list_261_1)
        {
            return GetContainerInstanceMetadataProvider_311_0();
        }

        /// <summary>
        /// Forwards to the `AppInfo` instance lookup, the same one used to build the
        /// `DeepLUserAgent` in `CreateIChannelObserver_314_5`.
        /// </summary>
        private global::DeepL.Models.App.IAppInfo CreateIAppInfo_269_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_269_0,
                global::System.Collections.Generic.List<object> @list_269_1)
        {
            return GetContainerInstanceAppInfo_45_0();
        }

        /// <summary>
        /// Builds a repository for the given `Guid` and registers it on the caller's stack, so each
        /// call yields a separate repository that its owner must dispose.
        /// </summary>
        private global::DeepL.Persistence.TranslationHistory.ITranslationHistoryDatabaseRepository CreateITranslationHistoryDatabaseRepository_272_3(
                global::System.Guid @guid_272_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_272_1,
                global::System.Collections.Generic.List<object> @list_272_2)
        {
            global::DeepL.Models.App.IAppSpecificPaths @__iAppSpecificPaths_273_3 = GetContainerInstanceAppSpecificPaths_87_0();
            global::DeepL.Utilities.Logging.Logger @__loggerDecorator_274_4 = GetContainerInstanceLogger_34_0();
            global::DeepL.Utilities.FileSystem.FileSystem @__decoratedFileSystem_275_5 = GetContainerInstanceFileSystem_106_0();

            // Only the `Guid` and the app-specific paths go through the constructor. Logging and
            // the file system arrive afterwards through property setters.
            var @__transientScopeInstance_276_0 =
                    new global::DeepL.Persistence.TranslationHistory.TranslationHistoryDatabaseRepository(
                        @guid_272_0,
                        @__iAppSpecificPaths_273_3)
                    {
                        // These setters run after the constructor returns, so the constructor body
                        // sees `Logger` and `FileSystem` unset. Only code that runs after
                        // construction can rely on them.
                        Logger = @__loggerDecorator_274_4,
                        FileSystem = @__decoratedFileSystem_275_5,
                    };

            global::DeepL.Persistence.TranslationHistory.ITranslationHistoryDatabaseRepository @__transientScopeWrapper_276_1 = @__transientScopeInstance_276_0; // TransientWithDisposal SyncOnly
            // The repository is pushed only after it is fully initialised, so the stack never
            // holds an object whose properties are still unset.
            concurrentStack_272_1.Push(@__transientScopeWrapper_276_1);

            return @__transientScopeWrapper_276_1;
        }

        /// <summary>
        /// Forwards to the container-instance lookup, creating nothing to dispose.
        /// </summary>
        private global::DeepL.ViewModels.DocTrans.Bridge.IDocTransBridge CreateIDocTransBridge_273_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_273_0,
                global::System.Collections.Generic.List<object> @list_273_1)
        {
            return GetContainerInstanceDocTransBridge_213_0();
        }

        /// <summary>
        /// Creates a new checker on every call. Its four collaborators all come from
        /// container-instance lookups, and nothing is registered for disposal.
        /// </summary>
        private global::DeepL.Models.Oidc.Api.IInactiveSubscriptionChecker CreateIInactiveSubscriptionChecker_276_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_276_0,
                global::System.Collections.Generic.List<object> @list_276_1)
        {
            global::DeepL.Models.Oidc.CurrentUserFeatures @__currentUserFeatures_277_3 = GetContainerInstanceCurrentUserFeatures_64_0();
            global::DeepL.Persistence.Option.Handling.AccountPreferencesHandling @__accountPreferencesHandling_278_4 = GetContainerInstanceAccountPreferencesHandling_233_0();
            global::DeepL.ViewModels.Oidc.InactiveSubscriptionWarningPresenter @__iInactiveSubscriptionWarningPresenter_279_5 = GetContainerInstanceInactiveSubscriptionWarningPresenter_284_0();
            global::DeepL.Utilities.Logging.Logger @__iLogger_280_6 = GetContainerInstanceLogger_34_0();

            // The arguments are positional and must keep this order: user features, account
            // preferences handling, warning presenter, logger.
            return new global::DeepL.Models.Oidc.InactiveSubscriptionChecker(
                    @__currentUserFeatures_277_3,
                    @__accountPreferencesHandling_278_4,
                    @__iInactiveSubscriptionWarningPresenter_279_5,
                    @__iLogger_280_6);
        }

        /// <summary>
        /// Wraps the given `TranslatorState` in a new DTO, along with a language mapper created
        /// just for it.
        /// </summary>
        private global::DeepL.ViewModels.Translator.Dto.TranslatorStateDto CreateTranslatorStateDto_277_3(
                global::DeepL.Models.Translator.TranslatorState @translatorState_277_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_277_1,
                global::System.Collections.Generic.List<object> @list_277_2)
        {
            // A new mapper is created for each DTO, so converting ten states creates ten mappers.
            global::DeepL.Models.Localization.ITextTranslationLanguageMapper @__iTextTranslationLanguageMapper_278_3 = new global::DeepL.Models.Localization.TextTranslationLanguageMapper(); // TransientWithoutDisposal SyncOnly

            return new global::DeepL.ViewModels.Translator.Dto.TranslatorStateDto(
                    @translatorState_277_0,
                    @__iTextTranslationLanguageMapper_278_3);
        }

        /// <summary>
        /// Both the view model and the `Window` come from the caller and are passed unchanged to
        /// the view's constructor.
        /// </summary>
        private global::DeepL.Views.Dialogs.MessageBoxView CreateMessageBoxView_278_4(
                global::DeepL.ViewModels.Dialogs.IMessageBoxViewModel @iMessageBoxViewModel_278_0,
                global::System.Windows.Window @window_278_1,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_278_2,
                global::System.Collections.Generic.List<object> @list_278_3)
        {
            return new global::DeepL.Views.Dialogs.MessageBoxView(
                    @iMessageBoxViewModel_278_0,
                    @window_278_1);
        }

        /// <summary>
        /// The title-and-text tuple and the button list are handed over as received, and nothing is
        /// pushed for disposal.
        /// </summary>
        private global::DeepL.ViewModels.Dialogs.IMessageBoxViewModel CreateIMessageBoxViewModel_279_4(
                global::System.Tuple<System.String, System.String> @tuple_279_0,
                global::System.Collections.Generic.IReadOnlyList<global::DeepL.ViewModels.Dialogs.IMessageBoxButtonViewModel> @iReadOnlyList_279_1,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_279_2,
                global::System.Collections.Generic.List<object> @list_279_3)
        {
            return new global::DeepL.ViewModels.Dialogs.MessageBoxViewModel(
                    @tuple_279_0,
                    @iReadOnlyList_279_1);
        }

        /// <summary>
        /// Each button info gets its own view model. A three-button box therefore needs three calls
        /// before `CreateIMessageBoxViewModel_279_4` can receive the list.
        /// </summary>
        private global::DeepL.ViewModels.Dialogs.IMessageBoxButtonViewModel CreateIMessageBoxButtonViewModel_280_3(
                global::DeepL.ViewModels.Dialogs.Display.MessageBoxButtonInfo @messageBoxButtonInfo_280_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_280_1,
                global::System.Collections.Generic.List<object> @list_280_2)
        {
            return new global::DeepL.ViewModels.Dialogs.MessageBoxButtonViewModel(
                    @messageBoxButtonInfo_280_0);
        }

        /// <summary>
        /// Like the assistant display, the preferences display is built inside a new transient
        /// scope that the caller's list takes ownership of.
        /// </summary>
        private global::DeepL.Views.Preferences.PreferencesViewDisplay CreatePreferencesViewDisplay_281_3(
                global::DeepL.ViewModels.Preferences.Display.ShowPreferencePage? @showPreferencePage_281_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_281_1,
                global::System.Collections.Generic.List<object> @list_281_2)
        {
            // `Container_214_8` links the new scope back to this container.
            var @__transientScope_281_3 = new DIE_DefaultTransientScope() { Container_214_8 = this }; // TransientWithOwnDisposal SyncOnly
            @list_281_2.Add(@__transientScope_281_3);

            // The nullable page selector is passed on unchanged, including when it is null,
            // together with the caller's list.
            return @__transientScope_281_3.CreateTransientScopePreferencesViewDisplay_338_2(@showPreferencePage_281_0, @list_281_2);
        }

        /// <summary>
        /// Returns the `StatisticSender` from its instance lookup rather than a new sender.
        /// </summary>
        private global::DeepL.Rpc.Statistics.StatisticSender CreateStatisticSender_285_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_285_0,
                global::System.Collections.Generic.List<object> @list_285_1)
        {
            return GetContainerInstanceStatisticSender_348_0();
        }

        /// <summary>
        /// Forwards to the `StatisticSenderToFile` instance lookup.
        /// </summary>
        private global::DeepL.Rpc.Statistics.StatisticSenderToFile CreateStatisticSenderToFile_286_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_286_0,
                global::System.Collections.Generic.List<object> @list_286_1)
        {
            return GetContainerInstanceStatisticSenderToFile_349_0();
        }

        /// <summary>
        /// Forwards to the statistic sender factory instance lookup.
        /// </summary>
        private global::DeepL.Models.Statistics.IStatisticSenderFactory CreateIStatisticSenderFactory_298_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_298_0,
                global::System.Collections.Generic.List<object> @list_298_1)
        {
            return GetContainerInstanceStatisticSenderFactory_151_0();
        }

        /// <summary>
        /// Forwards to the AB flag system instance lookup.
        /// </summary>
        private global::DeepL.Models.ABExperimentation.IAbFlagSystem CreateIAbFlagSystem_301_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_301_0,
                global::System.Collections.Generic.List<object> @list_301_1)
        {
            return GetContainerInstanceAbFlagSystem_357_0();
        }

        /// <summary>
        /// Hands `DIE_Factory_IAbFlagSystemOverwriteContainer` the `UiTestManager` instance and two
        /// deferred builders, and returns whatever that factory produces. Neither container is
        /// created unless its `Lazy` is read.
        /// </summary>
        private global::DeepL.Models.ABExperimentation.IAbFlagSystemOverwriteContainer CreateIAbFlagSystemOverwriteContainer_302_2(
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_302_0,
                global::System.Collections.Generic.List<object> @list_302_1)
        {
            // Each `Lazy` is built with only a delegate, so it uses the default thread-safe mode.
            // Its delegate runs at most once, and an exception thrown by that delegate is cached
            // and rethrown on later `.Value` reads.
            return
                DIE_Factory_IAbFlagSystemOverwriteContainer(
                    GetContainerInstanceUiTestManager_97_0(),
                    new global::System.Lazy<global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer>(
                        () =>
                        {
                            var list_456_0 = new global::System.Collections.Generic.List<object>();
                            var concurrentStack_457_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                            // The disposal check happens only when `.Value` is first read, which
                            // may be long after this method returns.
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
                            }

                            try
                            {
                                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                                // The overwrite container is built with its own stack and list,
                                // which are registered with the container only after the second
                                // disposal check.
                                var abFlagSystemOverwriteContainer_458_2 = CreateAbFlagSystemOverwriteContainer_460_2(@concurrentStack_457_1, @list_456_0);

                                if (Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
                                }

                                // Registers the overwrite container's disposables with the
                                // container, the same as the other factory delegates.
                                _disposal_1_5.Push(concurrentStack_457_1);
                                transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    transientScopeDisposal_1_23.AddRange(list_456_0);
                                }
                                finally
                                {
                                    transientScopeDisposalLock_1_24.Release();
                                }

                                return abFlagSystemOverwriteContainer_458_2;
                            }
                            catch (global::System.Exception exception)
                            {
                                // If creation fails, the partial stack and list go to
                                // `DisposeExceptionHandlingSyncOnly_0_19`. Because of the default
                                // `Lazy` mode, that same exception is what later `.Value` reads
                                // rethrow.
                                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_457_1, list_456_0);
                            }
                            finally
                            {
                                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                            }
                        }),
                    new global::System.Lazy<global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer>(
                        () =>
                        {
                            // The UI-test override container is resolved lazily in the same
                            // guarded sequence, with its own list and stack independent of the
                            // overwrite container's.
                            var list_459_0 = new global::System.Collections.Generic.List<object>();
                            var concurrentStack_460_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
                            }

                            try
                            {
                                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                                // Built only when this `Lazy` is read, so supplying it costs
                                // nothing while `.Value` is never read.
                                var uiTestAbFlagSystemOverrideContainer_461_2 = CreateUiTestAbFlagSystemOverrideContainer_461_2(@concurrentStack_460_1, @list_459_0);

                                if (Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
                                }

                                // The override container's stack joins `_disposal_1_5` only after
                                // the second disposal check passes.
                                _disposal_1_5.Push(concurrentStack_460_1);
                                transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    transientScopeDisposal_1_23.AddRange(list_459_0);
                                }
                                finally
                                {
                                    transientScopeDisposalLock_1_24.Release();
                                }

                                return uiTestAbFlagSystemOverrideContainer_461_2;
                            }
                            catch (global::System.Exception exception)
                            {
                                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_460_1, list_459_0);
                            }
                            finally
                            {
                                // Restores the counter after this lazy resolution, whether it
                                // succeeded or threw.
                                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                            }
                        }));
        }

        /// <summary>
        /// Creates a new interceptor per call, bound to the requested severity and the logger
        /// instance.
        /// </summary>
        private global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor CreateGrpcLoggingInterceptor_312_3(
                global::DeepL.Utilities.Logging.Severity @severity_312_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_312_1,
                global::System.Collections.Generic.List<object> @list_312_2)
        {
            global::DeepL.Utilities.Logging.Logger @__iLogger_313_3 = GetContainerInstanceLogger_34_0();

            // Severity comes first and the logger second, matching the interceptor's constructor
            // order.
            return new global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor(
                    @severity_312_0,
                    @__iLogger_313_3);
        }

        /// <summary>
        /// Wraps the given URL in a new `ChannelUrlProvider`, which is not registered for disposal.
        /// </summary>
        private global::DeepL.Rpc.Channel.IChannelUrlProvider CreateIChannelUrlProvider_313_3(
                global::DeepL.Utilities.Url.IUrl @iUrl_313_0,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_313_1,
                global::System.Collections.Generic.List<object> @list_313_2)
        {
            return new global::DeepL.Rpc.Channel.ChannelUrlProvider(
                    @iUrl_313_0);
        }

        /// <summary>
        /// Creates a channel observer and makes the caller's stack responsible for disposing it.
        /// The caller supplies the severity, the interval and the URL provider; the HTTP client
        /// builder, user agent and logger are assembled here.
        /// </summary>
        private global::DeepL.Rpc.Channel.IChannelObserver CreateIChannelObserver_314_5(
                global::DeepL.Utilities.Logging.Severity @severity_314_0,
                global::System.TimeSpan @timeSpan_314_1,
                global::DeepL.Rpc.Channel.IChannelUrlProvider @iChannelUrlProvider_314_2,
                global::System.Collections.Concurrent.ConcurrentStack<object> @concurrentStack_314_3,
                global::System.Collections.Generic.List<object> @list_314_4)
        {
            // Each observer gets a new `HttpClientBuilder`, all built over the same store returned
            // by `GetContainerInstanceHttpClientBuilderStore_463_0`.
            global::DeepL.Rpc.Http.IHttpClientBuilder @__httpClientBuilder_315_5 = new global::DeepL.Rpc.Http.HttpClientBuilder(GetContainerInstanceHttpClientBuilderStore_463_0()); // TransientWithoutDisposal SyncOnly
            // A new user agent is built from the `AppInfo` instance for each observer.
            global::DeepL.Models.Oidc.Api.IDeepLUserAgent @__deepLUserAgent_316_6 = new global::DeepL.Models.Oidc.DeepLUserAgent(GetContainerInstanceAppInfo_45_0()); // TransientWithoutDisposal SyncOnly
            global::DeepL.Utilities.Logging.Logger @__iLogger_317_7 = GetContainerInstanceLogger_34_0();

            // The constructor expects the URL provider, interval and severity in a different order
            // from this method's parameters. Swapping `timeSpan` and `severity` here would still
            // compile only if their types matched, and they do not.
            global::DeepL.Rpc.Channel.IChannelObserver @__transientScope_318_0 =
                    new global::DeepL.Rpc.Channel.ChannelObserver(
                        @iChannelUrlProvider_314_2,
                        @timeSpan_314_1,
                        @severity_314_0,
                        @__httpClientBuilder_315_5,
                        @__deepLUserAgent_316_6,
                        @__iLogger_317_7);

            var @__transientScopeWrapper_318_1 = @__transientScope_318_0; // TransientWithDisposal SyncOnly
            // The observer is pushed onto the caller's stack, so disposing that stack disposes the
            // observer. Without this push, nothing here would release it.
            concurrentStack_314_3.Push(@__transientScopeWrapper_318_1);

            return @__transientScopeWrapper_318_1;
        }
    }
}
#nullable restore
