/*
 * Builds the translator bridge once for the container's lifetime and caches it. The method first
 * returns the cached bridge if one exists. Otherwise it takes a per-instance lock, checks again,
 * and resolves every dependency in a fixed order, either from other container accessors or by
 * constructing it here. Some dependencies are wrapped in Lazy factories that run only when first
 * read. Every path tracks what it created in a disposal stack that is handed to the container's
 * shared disposal lists. A counter of running resolutions goes up and down around each build so
 * disposal can coordinate with it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using MrMeeseeks.ResXToViewModelGenerator;
using static MrMeeseeks.DIE.DisposeUtility_0_0;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Two threads racing here resolve to one instance: the first takes the lock and builds,
        /// and the second waits, then finds the field set and returns it. Later callers skip the
        /// lock entirely. If construction throws, the field stays null and the lock is kept, so the
        /// next call retries the whole build.
        /// </summary>
        private ViewModels.Translator.TextTranslatorBridge GetContainerInstanceTextTranslatorBridge_132_0()
        {
            // Tracks instances created for this resolution; it is handed to the shared transient
            // list on success and to the failure handler on error.
            global::System.Collections.Generic.List<object> createdInstances = new global::System.Collections.Generic.List<object>();
            // Collects disposable objects from this resolution, starting with the bridge itself.
            // It is a stack, so items pushed later come off first.
            global::System.Collections.Concurrent.ConcurrentStack<object> instantiatedDisposables = new global::System.Collections.Concurrent.ConcurrentStack<object>();

            // Fast path without locking. Once the field is set it never goes back to null in this
            // method, so a non-null read can be returned as is.
            if (_containerInstanceFieldTextTranslatorBridge_1_174 is not null)
                return _containerInstanceFieldTextTranslatorBridge_1_174;

            // The lock field is copied to a local because this method sets it to null after the
            // first successful build. Using the local ensures that the same object is waited on
            // and released. If another thread already cleared it, the null-conditional call skips
            // waiting; the field is then already set and the second check returns it.
            var containerInstanceLock_1_175 = _containerInstanceLock_1_175;
            containerInstanceLock_1_175?.Wait();
            try
            {
                // Second check under the lock: a thread that blocked on Wait while another built
                // the bridge returns the finished instance here instead of building a second one.
                // The finally below still releases the lock.
                if (_containerInstanceFieldTextTranslatorBridge_1_174 is not null)
                    return _containerInstanceFieldTextTranslatorBridge_1_174;

                #pragma warning disable 162
                // The disposal check comes after the cache checks, so a bridge that already exists
                // is still returned after disposal. Only a new build is refused. This throw
                // happens before the try, so the resolution counter is not touched.
                if (Disposed_1_2)
                    throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Translator.TextTranslatorBridge"" instance anymore.");
                #pragma warning restore 162

                try
                {
                    // The increment is the first statement inside the try, so the finally's
                    // decrement always balances it. For example, the counter goes 0 to 1 while
                    // this build runs and back to 0 afterwards, even on failure.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Container-level instances are fetched in this order before the bridge is
                    // constructed. An exception from any of them reaches the catch below with the
                    // bridge not yet created.
                    Models.Oidc.CurrentUser scopedInstance_2_12 = GetContainerInstanceCurrentUser_44_0();
                    Models.Oidc.CurrentUserFeatures scopedInstance_3_17 = GetContainerInstanceCurrentUserFeatures_64_0();
                    ViewModels.Dialogs.DisplayExternalSites scopedInstance_4_24 = GetContainerInstanceDisplayExternalSites_134_0();
                    Views.Ocr.DisplayScreenCaptureView scopedInstance_5_8 = GetContainerInstanceDisplayScreenCaptureView_221_0();
                    ViewModels.MainWindow.ManageMainWindow scopedInstance_6_34 = GetContainerInstanceManageMainWindow_51_0();
                    ViewModels.Localization.Cultures scopedInstance_7_13 = GetContainerInstanceCultures_220_0();
                    ViewModels.Theming.UiThemingViewModel scopedInstance_8_17 = GetContainerInstanceUiThemingViewModel_139_0();
                    Persistence.TranslationHistory.TranslationHistoryConsent scopedInstance_9_4 = GetContainerInstanceTranslationHistoryConsent_131_0();
                    Persistence.Option.Handling.TextTranslatorConfigurationHandling scopedInstance_10_31 = GetContainerInstanceTextTranslatorConfigurationHandling_222_0();
                    ViewModels.Browser.WebViewConfigurationProvider scopedInstance_11_36 = GetContainerInstanceWebViewConfigurationProvider_223_0();
                    Utilities.DateTimeOffsetSource scopedInstance_12_17 = GetContainerInstanceDateTimeOffsetSource_114_0();
                    Views.FeaturesModal.DisplayFeaturesModalView scopedInstance_13_5 = GetContainerInstanceDisplayFeaturesModalView_224_0();
                    ViewModels.FeaturesModal.FeaturesModalReadState scopedInstance_14_18 = GetContainerInstanceFeaturesModalReadState_225_0();
                    ViewModels.Installer.InstallationDateProvider scopedInstance_15_17 = GetContainerInstanceInstallationDateProvider_159_0();
                    Models.Oidc.CurrentProCountryState scopedInstance_16_14 = GetContainerInstanceCurrentProCountryState_226_0();
                    Views.Oidc.DisplayOidcLogin scopedInstance_17_4 = GetContainerInstanceDisplayOidcLogin_77_0();
                    ViewModels.Translator.TextTranslatorStore scopedInstance_18_8 = GetContainerInstanceTextTranslatorStore_227_0();
                    // The factory runs only on the first read of Value, which may happen long
                    // after this method returns, so it repeats the disposal check at that time. It
                    // keeps its own created and disposable collections, separate from this
                    // method's. Because Lazy caches the first outcome, an exception thrown by the
                    // factory is cached as well.
                    global::System.Lazy<ViewModels.DocTrans.Bridge.IDocTransBridge> scopedInstance_19_29 = new global::System.Lazy<ViewModels.DocTrans.Bridge.IDocTransBridge>(() =>
                    {
                        global::System.Collections.Generic.List<object> scopedCreatedInstances = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> scopedInstantiatedDisposables = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        #pragma warning disable 162
                        // Refuses to build if the container was disposed before the first read of
                        // the Lazy value; this happens outside the try, so the counter stays
                        // untouched.
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.DocTrans.Bridge.IDocTransBridge"" instance anymore.");
                        #pragma warning restore 162

                        try
                        {
                            // The factory raises the same shared counter as the outer build, so a
                            // late first read is counted as a running resolution too.
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The scoped collections are passed in so the created object graph
                            // records its own disposables and instances into them.
                            ViewModels.DocTrans.Bridge.IDocTransBridge compositionRoot_225_8 = CreateIDocTransBridge_273_2(scopedInstantiatedDisposables, scopedCreatedInstances);

                            #pragma warning disable 162
                            // Checks again after creation in case disposal began while the object
                            // was being built. The resulting throw goes to the catch, which
                            // receives the scoped collections holding what was just made.
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.DocTrans.Bridge.IDocTransBridge"" instance anymore.");
                            #pragma warning restore 162

                            // The scoped stack is pushed as a whole onto the container's disposal
                            // stack, so everything this factory produced is disposed together with
                            // the container.
                            _disposal_1_5.Push(scopedInstantiatedDisposables);
                            // The shared transient list is changed only while this lock is held,
                            // because several Lazy factories and the outer build may add to it
                            // from different threads.
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(scopedCreatedInstances);
                            }
                            finally
                            {
                                // Released in finally so a failing AddRange cannot leave the lock
                                // held and block every later resolution.
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return compositionRoot_225_8;
                        }
                        catch (global::System.Exception __exception)
                        {
                            // The handler receives the exception together with the scoped
                            // collections, and whatever it returns is what gets thrown to the
                            // reader of Value.
                            throw DisposeExceptionHandlingSyncOnly_0_19(this, __exception, scopedInstantiatedDisposables, scopedCreatedInstances);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            // Runs after every decrement, on success or failure, and is given the
                            // disposed flag and the counter by reference, so it sees the count
                            // just lowered.
                            ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // Same factory pattern as the one above, producing an identity object when the
                    // redactor below first reads it.
                    global::System.Lazy<Models.Oidc.Api.ICurrentIdentity> scopedInstance_20_66 = new global::System.Lazy<Models.Oidc.Api.ICurrentIdentity>(() =>
                    {
                        global::System.Collections.Generic.List<object> scopedCreatedInstances = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> scopedInstantiatedDisposables = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        #pragma warning disable 162
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.Api.ICurrentIdentity"" instance anymore.");
                        #pragma warning restore 162

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // Each run gets freshly created scoped collections, so an identity
                            // built here shares no tracking with the other identity Lazy built
                            // further down.
                            Models.Oidc.Api.ICurrentIdentity compositionRoot_493_8 = CreateICurrentIdentity_334_2(scopedInstantiatedDisposables, scopedCreatedInstances);

                            #pragma warning disable 162
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.Api.ICurrentIdentity"" instance anymore.");
                            #pragma warning restore 162

                            _disposal_1_5.Push(scopedInstantiatedDisposables);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(scopedCreatedInstances);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return compositionRoot_493_8;
                        }
                        catch (global::System.Exception __exception)
                        {
                            throw DisposeExceptionHandlingSyncOnly_0_19(this, __exception, scopedInstantiatedDisposables, scopedCreatedInstances);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // App-info factory with the same lifecycle; paired with the identity Lazy
                    // above to feed one redactor.
                    global::System.Lazy<Models.App.IAppInfo> scopedInstance_21_199 = new global::System.Lazy<Models.App.IAppInfo>(() =>
                    {
                        global::System.Collections.Generic.List<object> scopedCreatedInstances = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> scopedInstantiatedDisposables = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        #pragma warning disable 162
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.App.IAppInfo"" instance anymore.");
                        #pragma warning restore 162

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // Like the identity factory, its disposables are pushed onto the
                            // container's disposal stack only after the post-creation disposal
                            // check passes.
                            Models.App.IAppInfo compositionRoot_254_14 = CreateIAppInfo_269_2(scopedInstantiatedDisposables, scopedCreatedInstances);

                            #pragma warning disable 162
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.App.IAppInfo"" instance anymore.");
                            #pragma warning restore 162

                            _disposal_1_5.Push(scopedInstantiatedDisposables);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(scopedCreatedInstances);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return compositionRoot_254_14;
                        }
                        catch (global::System.Exception __exception)
                        {
                            throw DisposeExceptionHandlingSyncOnly_0_19(this, __exception, scopedInstantiatedDisposables, scopedCreatedInstances);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // This redactor gets the two Lazy values, so creating it does not yet run
                    // either factory. It is the instance passed to the bridge constructor.
                    Models.Redact.IRedactor scopedInstance_22_70 = new Models.Redact.Redactor(
                        scopedInstance_20_66,
                        scopedInstance_21_199);
                    Utilities.Events.EventAggregator scopedInstance_23_37 = GetContainerInstanceEventAggregator_61_0();
                    ViewModels.Clipboard.ClipboardReaderWriter scopedInstance_24_33 = GetContainerInstanceClipboardReaderWriter_239_0();
                    // Constructed directly rather than fetched from the container, so each build
                    // of the bridge gets its own native-methods and footer-provider objects.
                    Utilities.Native.INativeMethods scopedInstance_25_4 = new Utilities.Native.NativeMethods();
                    Models.Browser.IFooterTextProvider scopedInstance_26_7 = new Models.Browser.FooterTextProvider();
                    // The post-processor combines the current user's features with the footer text
                    // provider; it is then handed to the text paster below.
                    Models.Browser.ITextPostProcessor scopedInstance_27_24 = new Models.Browser.TextPostProcessor(
                        scopedInstance_3_17,
                        scopedInstance_26_7);
                    Utilities.Logging.Logger scopedInstance_28_16 = GetContainerInstanceLogger_34_0();
                    // The clipboard reader-writer fills two constructor parameters of the paster.
                    // The paster is then wrapped in a logging decorator that shares the same
                    // logger, and the bridge only sees the decorator.
                    Models.Browser.ITextPaster scopedInstance_29_7 = new Models.Browser.TextPasterLoggingDecorator(
                        new Models.Browser.TextPaster(
                            scopedInstance_24_33,
                            scopedInstance_24_33,
                            scopedInstance_25_4,
                            scopedInstance_27_24,
                            scopedInstance_28_16),
                        scopedInstance_28_16);
                    Views.Preferences.DisplayPreferencesView scopedInstance_30_19 = GetContainerInstanceDisplayPreferencesView_137_0();
                    // The subscription checker is also deferred; the bridge receives the Lazy
                    // itself and decides when Value is read.
                    global::System.Lazy<Models.Oidc.Api.IInactiveSubscriptionChecker> scopedInstance_31_15 = new global::System.Lazy<Models.Oidc.Api.IInactiveSubscriptionChecker>(() =>
                    {
                        global::System.Collections.Generic.List<object> scopedCreatedInstances = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> scopedInstantiatedDisposables = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        #pragma warning disable 162
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.Api.IInactiveSubscriptionChecker"" instance anymore.");
                        #pragma warning restore 162

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // Built with scoped collections like the other factories, so a failure
                            // here is passed to the handler only with this factory's own objects.
                            Models.Oidc.Api.IInactiveSubscriptionChecker compositionRoot_589_8 = CreateIInactiveSubscriptionChecker_276_2(scopedInstantiatedDisposables, scopedCreatedInstances);

                            #pragma warning disable 162
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.Api.IInactiveSubscriptionChecker"" instance anymore.");
                            #pragma warning restore 162

                            _disposal_1_5.Push(scopedInstantiatedDisposables);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(scopedCreatedInstances);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return compositionRoot_589_8;
                        }
                        catch (global::System.Exception __exception)
                        {
                            throw DisposeExceptionHandlingSyncOnly_0_19(this, __exception, scopedInstantiatedDisposables, scopedCreatedInstances);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // A concrete identity is taken from the container accessor here, in addition
                    // to the Lazy identity objects built from a factory for the redactors.
                    Models.Oidc.CurrentIdentity scopedInstance_32_22 = GetContainerInstanceCurrentIdentity_76_0();
                    // A plain delegate rather than a Lazy: each call builds a new state DTO from
                    // the given translator state. Every call pushes another scoped stack onto the
                    // container's disposal stack, so ten calls add ten entries.
                    global::System.Func<Models.Translator.TranslatorState, ViewModels.Translator.Dto.TranslatorStateDto> func_233_8 = (Models.Translator.TranslatorState translatorState_230_0) =>
                    {
                        global::System.Collections.Generic.List<object> scopedCreatedInstances = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> scopedInstantiatedDisposables = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        #pragma warning disable 162
                        // Checked on every call of the delegate, so it throws once the container
                        // is disposed even if earlier calls succeeded.
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Translator.Dto.TranslatorStateDto"" instance anymore.");
                        #pragma warning restore 162

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The caller's translator state is passed through alongside the scoped
                            // collections. It is the only input that varies between calls.
                            ViewModels.Translator.Dto.TranslatorStateDto compositionRoot_232_12 = CreateTranslatorStateDto_277_3(translatorState_230_0, scopedInstantiatedDisposables, scopedCreatedInstances);

                            #pragma warning disable 162
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Translator.Dto.TranslatorStateDto"" instance anymore.");
                            #pragma warning restore 162

                            // The result is handed to the container's disposal stack before the
                            // DTO is returned, so the caller never owns its cleanup.
                            _disposal_1_5.Push(scopedInstantiatedDisposables);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(scopedCreatedInstances);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return compositionRoot_232_12;
                        }
                        catch (global::System.Exception __exception)
                        {
                            throw DisposeExceptionHandlingSyncOnly_0_19(this, __exception, scopedInstantiatedDisposables, scopedCreatedInstances);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Sign-up display, window observers and persistence handlers are further
                    // container-level instances. The last three are assigned through properties
                    // rather than the constructor.
                    Views.Oidc.DisplayOidcSignUp scopedInstance_34_24 = GetContainerInstanceDisplayOidcSignUp_231_0();
                    ViewModels.MainWindow.MainWindowActivationObserver scopedInstance_35_25 = GetContainerInstanceMainWindowActivationObserver_52_0();
                    ViewModels.MainWindow.MainWindowMinimizedObserver scopedInstance_36_4 = GetContainerInstanceMainWindowMinimizedObserver_232_0();
                    Persistence.Option.Handling.AccountPreferencesHandling scopedInstance_37_35 = GetContainerInstanceAccountPreferencesHandling_233_0();
                    Persistence.TranslationHistory.TranslationHistoryHandling scopedInstance_38_21 = GetContainerInstanceTranslationHistoryHandling_130_0();
                    Persistence.FeatureUsageHistory.FeatureUsageHistory scopedInstance_39_5 = GetContainerInstanceFeatureUsageHistory_68_0();
                    // A second, independent identity Lazy with its own factory; it feeds the
                    // redactor used by the JavaScript logger, not the first redactor.
                    global::System.Lazy<Models.Oidc.Api.ICurrentIdentity> scopedInstance_40_66 = new global::System.Lazy<Models.Oidc.Api.ICurrentIdentity>(() =>
                    {
                        global::System.Collections.Generic.List<object> scopedCreatedInstances = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> scopedInstantiatedDisposables = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        #pragma warning disable 162
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.Api.ICurrentIdentity"" instance anymore.");
                        #pragma warning restore 162

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // Creates a separate identity object from the one behind the first
                            // redactor, because each Lazy runs its own factory at most once.
                            Models.Oidc.Api.ICurrentIdentity compositionRoot_493_8 = CreateICurrentIdentity_334_2(scopedInstantiatedDisposables, scopedCreatedInstances);

                            #pragma warning disable 162
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.Api.ICurrentIdentity"" instance anymore.");
                            #pragma warning restore 162

                            _disposal_1_5.Push(scopedInstantiatedDisposables);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(scopedCreatedInstances);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return compositionRoot_493_8;
                        }
                        catch (global::System.Exception __exception)
                        {
                            throw DisposeExceptionHandlingSyncOnly_0_19(this, __exception, scopedInstantiatedDisposables, scopedCreatedInstances);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // App-info Lazy paired with the identity Lazy just above; it is read only when
                    // the second redactor needs it.
                    global::System.Lazy<Models.App.IAppInfo> scopedInstance_41_199 = new global::System.Lazy<Models.App.IAppInfo>(() =>
                    {
                        global::System.Collections.Generic.List<object> scopedCreatedInstances = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> scopedInstantiatedDisposables = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        #pragma warning disable 162
                        if (Disposed_1_2)
                            throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.App.IAppInfo"" instance anymore.");
                        #pragma warning restore 162

                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // Same creation call as the earlier app-info factory, but run through
                            // this Lazy, so it yields a second instance.
                            Models.App.IAppInfo compositionRoot_254_14 = CreateIAppInfo_269_2(scopedInstantiatedDisposables, scopedCreatedInstances);

                            #pragma warning disable 162
                            if (Disposed_1_2)
                                throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.App.IAppInfo"" instance anymore.");
                            #pragma warning restore 162

                            _disposal_1_5.Push(scopedInstantiatedDisposables);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(scopedCreatedInstances);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return compositionRoot_254_14;
                        }
                        catch (global::System.Exception __exception)
                        {
                            throw DisposeExceptionHandlingSyncOnly_0_19(this, __exception, scopedInstantiatedDisposables, scopedCreatedInstances);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // The second redactor, built from the second pair of Lazy values, used only by
                    // the JavaScript logger below.
                    Models.Redact.IRedactor scopedInstance_42_57 = new Models.Redact.Redactor(
                        scopedInstance_40_66,
                        scopedInstance_41_199);
                    // Server information and run mode are resolved only to be passed into the
                    // JavaScript logger.
                    ViewModels.Routing.ServerInformation scopedInstance_43_78 = GetContainerInstanceServerInformation_33_0();
                    Utilities.Environment.RunMode scopedInstance_44_7 = GetContainerInstanceRunMode_162_0();
                    // The logger, second redactor, server information and run mode are combined
                    // into one JavaScript logger assigned to the bridge through a property.
                    ViewModels.Browser.IJavaScriptLogger scopedInstance_45_23 = new ViewModels.Browser.JavaScriptLogger(
                        scopedInstance_28_16,
                        scopedInstance_42_57,
                        scopedInstance_43_78,
                        scopedInstance_44_7);
                    // The formatter receives its logger through a property, so the same logger
                    // instance is shared by the paster, the JavaScript logger, the formatter and
                    // the bridge.
                    ViewModels.Browser.IFunctionScriptFormatter scopedInstance_46_9 = new ViewModels.Browser.FunctionScriptFormatter()
                    {
                        Logger = scopedInstance_28_16
                    };
                    // The UI test manager is the last dependency resolved before construction and
                    // is set through a property.
                    Utilities.UiTest.UiTestManager scopedInstance_47_5 = GetContainerInstanceUiTestManager_97_0();
                    // The twenty-eight constructor arguments must match the constructor's
                    // parameter order. The remaining dependencies are set through properties after
                    // construction. The speech player is wrapped in a Lazy that calls its
                    // container accessor on first use, with no extra disposal tracking of its own.
                    ViewModels.Translator.TextTranslatorBridge result_1_58 = new ViewModels.Translator.TextTranslatorBridge(
                        scopedInstance_2_12,
                        scopedInstance_3_17,
                        scopedInstance_4_24,
                        scopedInstance_5_8,
                        scopedInstance_6_34,
                        scopedInstance_7_13,
                        scopedInstance_8_17,
                        scopedInstance_9_4,
                        scopedInstance_10_31,
                        scopedInstance_11_36,
                        scopedInstance_12_17,
                        scopedInstance_13_5,
                        scopedInstance_14_18,
                        scopedInstance_15_17,
                        scopedInstance_16_14,
                        scopedInstance_17_4,
                        scopedInstance_18_8,
                        scopedInstance_19_29,
                        scopedInstance_22_70,
                        scopedInstance_23_37,
                        scopedInstance_29_7,
                        scopedInstance_30_19,
                        scopedInstance_31_15,
                        scopedInstance_32_22,
                        func_233_8,
                        scopedInstance_34_24,
                        scopedInstance_35_25,
                        scopedInstance_36_4)
                    {
                        AccountPreferencesHandling = scopedInstance_37_35,
                        TranslationHistoryHandling = scopedInstance_38_21,
                        SpeechPlayer = new global::System.Lazy<ViewModels.Speech.Display.ISpeechPlayer>(() => GetContainerInstanceSpeechPlayer_399_0()),
                        FeatureUsageHistory = scopedInstance_39_5,
                        JavaScriptLogger = scopedInstance_45_23,
                        Logger = scopedInstance_28_16,
                        FunctionScriptFormatter = scopedInstance_46_9,
                        UiTestManager = scopedInstance_47_5
                    };

                    // The bridge is pushed before the final disposal check, so if that check
                    // throws, the failure handler receives a stack that already includes the
                    // bridge.
                    instantiatedDisposables.Push(result_1_58);

                    #pragma warning disable 162
                    // Detects disposal that started while the dependencies were being resolved;
                    // throwing here means the field is never set, and the catch gets the tracked
                    // objects.
                    if (Disposed_1_2)
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Translator.TextTranslatorBridge"" instance anymore.");
                    #pragma warning restore 162

                    // Only after the checks pass does the whole disposal stack for this build join
                    // the container's disposal stack.
                    _disposal_1_5.Push(instantiatedDisposables);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // Added under the shared lock for the same reason as in the factories:
                        // Lazy factories on other threads may be adding to this collection at the
                        // same time.
                        transientScopeDisposal_1_23.AddRange(createdInstances);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is set last, after disposal tracking is registered, so a reader on
                    // the fast path never sees a bridge that the container does not yet track.
                    _containerInstanceFieldTextTranslatorBridge_1_174 = result_1_58;
                }
                catch (global::System.Exception __exception)
                {
                    // Any failure during construction ends here; the handler gets this build's
                    // collections, and its return value is thrown in place of the original
                    // exception.
                    throw DisposeExceptionHandlingSyncOnly_0_19(this, __exception, instantiatedDisposables, createdInstances);
                }
                finally
                {
                    // The decrement runs whether the build succeeded or threw, restoring the count
                    // taken at the start of the try.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released in finally so the early return at the second check and any exception
                // both free the lock for waiting threads.
                containerInstanceLock_1_175?.Release();
            }
            // Clearing the lock is reached only after a successful build, because an exception
            // propagates past it. Later calls then see a null lock and rely on the already-set
            // field.
            _containerInstanceLock_1_175 = null;
            // Returns the field rather than the local result, which also covers the thread that
            // found the bridge already built.
            return _containerInstanceFieldTextTranslatorBridge_1_174;
        }
    }
}
