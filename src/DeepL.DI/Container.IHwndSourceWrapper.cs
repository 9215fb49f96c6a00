/*
 * Builds objects for a dependency container generated with MrMeeseeks.DIE, with one private Create
 * method for each requested type. Every method takes the caller's arguments followed by a
 * ConcurrentStack<object> and a List<object>, which collect objects for later disposal. Methods
 * whose product needs that tracking push it onto the stack before returning it. Many methods only
 * forward to the container's GetContainerInstance getters, while others construct a fresh object
 * on each call from those getters' results. Three display types are built inside a new
 * DIE_DefaultTransientScope tied to the caller's list, and the two registry methods attach
 * delegates that each run a guarded resolution of their own.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Logging;
using DeepL.Models.Cryptography;
using System;
using DeepL.Views;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using System.Collections.Generic;
using MrMeeseeks.DIE.Configuration.Attributes;
using Microsoft.Extensions.Logging;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Persistence.Option.Entities;
using DeepL.Persistence.Option.Handling;
using DeepL.ViewModels;
using MrMeeseeks.DIE;
using DeepL.Models.Localization;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Write;
using DeepL.Utilities.WindowsToast;
using System.Reflection.PortableExecutable;
using System.Collections;
using System.Windows;
using DeepL.Utilities.Registry;
using Microsoft.Win32;
using DeepL.Utilities;
using System.Net.Http;
using DeepL.Models.Oidc;
using System.Threading;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.TrayIcon;
using IdentityModel.OidcClient;
using DeepL.Rpc.Oidc.Browser;
using DeepL.Rpc.Oidc;
using DeepL.Rpc.Oidc.Legacy;
using DeepL.Rpc.Http;
using DeepL.Views.Installer;
using DeepL.ViewModels.Installer;
using System.Runtime.Loader;
using DeepL.Utilities.Security;
using DeepL.Utilities.Automation;
using DeepL.Utilities.Program;
using DeepL.ViewModels.HiddenMenu;
using FlaUI.Core;
using FlaUI.Core.AutomationElements;
using DeepL.Models.Theming;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Routing;
using DeepL.Models.B2B;
using DeepL.Persistence.FeatureGates;
using DeepL.Utilities.BrExt;
using DeepL.Views.ContextualPopup;
using DeepL.Models.Shortcuts;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using DeepL.Views.Ocr;
using DeepL.ViewModels.ImageTranslation;
using DeepL.Models.ImageTranslation;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.Views.FeaturesModal;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.MiniDeepL;
using DeepL.Models.Statistics;
using DeepL.ViewModels.Statistics;
using DeepL.Persistence;
using DeepL.Models.NativeMessaging;
using DeepL.Views.B2B.BlockUsage;
using System.Linq.Expressions;
using DeepL.Views.B2B;
using DeepL.ViewModels.B2B.BlockUsage;
using System.Runtime;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Configuration;
using DeepL.ViewModels.Statistics;
using DeepL.ViewModels.TranslationHistory;
#pragma warning disable CA1416
namespace DeepL.DI {
    internal sealed partial class Container {

        /// <summary>
        /// The action comes from the caller and the logger from the container-level getter. The new
        /// wrapper is pushed onto the caller's stack so that it is tracked with the resolution that
        /// asked for it. The list parameter is not touched here.
        /// </summary>
        private DeepL.ViewModels.Clipboard.IHwndSourceWrapper CreateIHwndSourceWrapper_326_3(System.Action action_326_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_326_1, global::System.Collections.Generic.List<object> list_326_2) {
            DeepL.Utilities.Logging.Logger local_326_62216_found = GetContainerInstanceLogger_34_0();
            global::DeepL.ViewModels.Clipboard.IHwndSourceWrapper local_326_0 = new global::DeepL.Views.Clipboard.HwndSourceWrapper(action_326_0, local_326_62216_found);
            concurrentStack_326_1.Push(local_326_0);
            return local_326_0;
        }

        /// <summary>
        /// Forwards to the container-level getter and pushes nothing onto the stack, so the
        /// returned identity is not tracked per resolution.
        /// </summary>
        private DeepL.Models.Oidc.Api.ICurrentIdentity CreateICurrentIdentity_334_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_334_0, global::System.Collections.Generic.List<object> list_334_1) {
            return GetContainerInstanceCurrentIdentity_76_0();
        }

        /// <summary>
        /// The popup content gets the container's tray icon view model, cast to the interface its
        /// constructor expects. A new content object is built on every call.
        /// </summary>
        private DeepL.Views.TrayIcon.TrayIconPopupContent CreateTrayIconPopupContent_352_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_352_0, global::System.Collections.Generic.List<object> list_352_1) {
            return new global::DeepL.Views.TrayIcon.TrayIconPopupContent((DeepL.ViewModels.TrayIcon.ITrayIconViewModel)GetContainerInstanceTrayIconViewModel_296_0());
        }

        /// <summary>
        /// The OIDC client supplied by the caller is passed straight to the getter; whatever the
        /// getter returns is handed back unchanged.
        /// </summary>
        private DeepL.Rpc.Oidc.Browser.ExternalBrowserStrategy CreateExternalBrowserStrategy_363_3(global::IdentityModel.OidcClient.OidcClient oidcClient_363_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_363_1, global::System.Collections.Generic.List<object> list_363_2) {
            return GetContainerInstanceExternalBrowserStrategy_406_1(oidcClient_363_0);
        }

        /// <summary>
        /// Mirrors the external browser method, passing the caller's client to the
        /// internal-strategy getter.
        /// </summary>
        private DeepL.Rpc.Oidc.Browser.InternalBrowserStrategy CreateInternalBrowserStrategy_364_3(global::IdentityModel.OidcClient.OidcClient oidcClient_364_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_364_1, global::System.Collections.Generic.List<object> list_364_2) {
            return GetContainerInstanceInternalBrowserStrategy_407_1(oidcClient_364_0);
        }

        /// <summary>
        /// Builds a new builder on each call, backed by the container's builder store cast to
        /// IHttpClientBuilderStore.
        /// </summary>
        private DeepL.Rpc.Http.IHttpClientBuilder CreateIHttpClientBuilder_367_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_367_0, global::System.Collections.Generic.List<object> list_367_1) {
            return new global::DeepL.Rpc.Http.HttpClientBuilder((global::DeepL.Rpc.Http.IHttpClientBuilderStore)GetContainerInstanceHttpClientBuilderStore_463_0());
        }

        /// <summary>
        /// The delay function (attempt number to TimeSpan) and the TimeSpan are forwarded in the
        /// order received; this method does not check or change them.
        /// </summary>
        private DeepL.Rpc.Oidc.IRenewRetryPolicy CreateIRenewRetryPolicy_368_4(System.Func<int, System.TimeSpan> func_368_0, global::System.TimeSpan timeSpan_368_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_368_2, global::System.Collections.Generic.List<object> list_368_3) {
            return GetContainerInstanceRenewRetryPolicy_409_2(func_368_0, timeSpan_368_1);
        }

        /// <summary>
        /// Same forwarding as the renew policy above, but to the legacy policy getter.
        /// </summary>
        private DeepL.Rpc.Oidc.Legacy.IRenewLegacyRetryPolicy CreateIRenewLegacyRetryPolicy_369_4(System.Func<int, System.TimeSpan> func_369_0, global::System.TimeSpan timeSpan_369_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_369_2, global::System.Collections.Generic.List<object> list_369_3) {
            return GetContainerInstanceRenewLegacyRetryPolicy_410_2(func_369_0, timeSpan_369_1);
        }

        /// <summary>
        /// Wraps a raw Win32 key together with a factory delegate. That delegate, when invoked,
        /// calls this same method again for another raw key. Each wrapper therefore carries its own
        /// factory, and nothing recurses until the delegate is actually called.
        /// </summary>
        private DeepL.Utilities.Registry.IRegistryKey CreateIRegistryKey_370_3(global::Microsoft.Win32.RegistryKey registryKey_370_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_370_1, global::System.Collections.Generic.List<object> list_370_2) {
            global::System.Func<Microsoft.Win32.RegistryKey, DeepL.Utilities.Registry.IRegistryKey> local_370_121116_found = new global::System.Func<Microsoft.Win32.RegistryKey, DeepL.Utilities.Registry.IRegistryKey>((Microsoft.Win32.RegistryKey registryKey_465_0) => {
                // Each delegate call gets its own list and stack, so objects created for one key
                // are tracked separately from the outer resolution that built this wrapper.
                global::System.Collections.Generic.List<object> list_465_1 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_465_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Refuses to start a resolution once the container reports itself disposed, before
                // the resolution counter is touched.
                if (Disposed_1_2) {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Registry.IRegistryKey\" instance anymore.");
                }
                try {
                    // Counts this resolution as in progress; the finally block below undoes it on
                    // every exit path.
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    global::DeepL.Utilities.Registry.IRegistryKey local_465_0_159010 = CreateIRegistryKey_370_3(registryKey_465_0, concurrentStack_465_2, list_465_1);
                    // Checks again after creation because disposal may have begun while the key
                    // was being built. Throwing here lands in the catch block below, so the
                    // freshly filled stack and list still reach the cleanup helper.
                    if (Disposed_1_2) {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Registry.IRegistryKey\" instance anymore.");
                    }
                    // The per-call stack is pushed onto the container's _disposal_1_5 so it lives
                    // as long as the container rather than this call.
                    _disposal_1_5.Push(concurrentStack_465_2);
                    // List entries are moved into the shared transientScopeDisposal_1_23 only
                    // while holding this Wait/Release lock, since several resolutions can add to
                    // it at once.
                    transientScopeDisposalLock_1_24.Wait();
                    try {
                        transientScopeDisposal_1_23.AddRange(list_465_1);
                    } finally {
                        // Released in finally so a failing AddRange cannot leave the lock held for
                        // later resolutions.
                        transientScopeDisposalLock_1_24.Release();
                    }
                    return local_465_0_159010;
                } catch (global::System.Exception ex) {
                    // Any failure, including the disposed check above, passes the exception and
                    // this call's stack and list to the DIE helper, and whatever exception it
                    // returns is thrown.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, concurrentStack_465_2, list_465_1);
                } finally {
                    // Runs on success and on failure, keeping the counter balanced: for example,
                    // two concurrent key lookups raise it to 2, and it returns to 0 only after
                    // both finish.
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Called after the decrement on every exit, with the disposed flag and counter
                    // passed by reference together with releaseDisposeAsync_1_22.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            });
            // The wrapper receives the caller's raw key plus the delegate above; the delegate is
            // only stored here, not called.
            return new global::DeepL.Utilities.Registry.RegistryKey(registryKey_370_0, local_370_121116_found);
        }

        /// <summary>
        /// Builds key information for a path in a registry space. It uses the same guarded delegate
        /// pattern as the key wrapper, so keys opened later through this info object are created by
        /// CreateIRegistryKey_370_3 with their own tracking collections.
        /// </summary>
        private DeepL.Utilities.Registry.IRegistryKeyInfo CreateIRegistryKeyInfo_371_4(global::System.String string_371_0, DeepL.Utilities.Registry.RegistrySpace registrySpace_371_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_371_2, global::System.Collections.Generic.List<object> list_371_3) {
            global::System.Func<Microsoft.Win32.RegistryKey, DeepL.Utilities.Registry.IRegistryKey> local_371_117315_found = new global::System.Func<Microsoft.Win32.RegistryKey, DeepL.Utilities.Registry.IRegistryKey>((Microsoft.Win32.RegistryKey registryKey_466_0) => {
                global::System.Collections.Generic.List<object> list_466_1 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_466_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Same disposed guard as in the key wrapper's delegate, checked before the
                // resolution is counted.
                if (Disposed_1_2) {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Registry.IRegistryKey\" instance anymore.");
                }
                try {
                    // Marks the resolution as active so the finally block's release call sees it
                    // in progress.
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Each raw key the info object opens is wrapped by the key method, which in
                    // turn attaches its own factory delegate.
                    global::DeepL.Utilities.Registry.IRegistryKey local_466_0_159450 = CreateIRegistryKey_370_3(registryKey_466_0, concurrentStack_466_2, list_466_1);
                    // Second disposed check for disposal that started during creation; throwing
                    // here is caught below, so this call's collections still reach the cleanup
                    // helper.
                    if (Disposed_1_2) {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Registry.IRegistryKey\" instance anymore.");
                    }
                    // Hands this call's stack to the container-wide _disposal_1_5 before
                    // returning.
                    _disposal_1_5.Push(concurrentStack_466_2);
                    // Guards the shared transient disposal list while this call's entries are
                    // added.
                    transientScopeDisposalLock_1_24.Wait();
                    try {
                        transientScopeDisposal_1_23.AddRange(list_466_1);
                    } finally {
                        // Released in finally so a failing AddRange cannot leave the lock held.
                        transientScopeDisposalLock_1_24.Release();
                    }
                    return local_466_0_159450;
                } catch (global::System.Exception ex) {
                    // Same failure path as the key wrapper: the exception and both per-call
                    // collections go to the DIE helper, and its result is thrown.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, concurrentStack_466_2, list_466_1);
                } finally {
                    // Decrements on every exit, then gives the release helper the updated counter
                    // and disposed flag.
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            });
            // Note the argument order: the registry space comes first and the path string second,
            // the reverse of this method's parameters.
            return new global::DeepL.Utilities.Registry.RegistryKeyInfo(registrySpace_371_1, string_371_0, local_371_117315_found);
        }

        private DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionDisplay CreateAssistantFeatureIntroductionDisplay_373_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_373_0, global::System.Collections.Generic.List<object> list_373_1) {
            // A new transient scope is created with a back reference to this container, so
            // services it resolves can come from here.
            DIE_DefaultTransientScope transientScope = new DIE_DefaultTransientScope() {
                Container_214_8 = this,
            };
            // The scope is added to the caller's list before the display is built, so the scope
            // stays tracked even if building the display throws.
            list_373_1.Add(transientScope);
            // The scope builds the display using the same list, so objects it creates are tracked
            // alongside the scope itself.
            return transientScope.CreateTransientScopeAssistantFeatureIntroductionDisplay_418_1(list_373_1);
        }

        private DeepL.Views.Clipboard.IDefaultShortcutTracker CreateIDefaultShortcutTracker_381_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_381_0, global::System.Collections.Generic.List<object> list_381_1) {
            // A fresh configuration object is made on every call, while the time source comes from
            // the container-level getter.
            DeepL.Views.Clipboard.DefaultShortcutTrackerConfiguration local_381_18021_found = new global::DeepL.Views.Clipboard.DefaultShortcutTrackerConfiguration();
            DeepL.Utilities.DateTimeOffsetSource local_381_18115_found = GetContainerInstanceDateTimeOffsetSource_114_0();
            return new global::DeepL.Views.Clipboard.DefaultShortcutTracker(local_381_18021_found, local_381_18115_found);
        }

        /// <summary>
        /// Only the capture trigger and candidate cultures vary per call; everything else comes
        /// from container-level getters and is cast to the interfaces the view model's constructor
        /// expects. The supported OCR languages getter is called inline as the last argument. The
        /// result is not pushed onto the stack.
        /// </summary>
        private DeepL.ViewModels.Ocr.IScreenCaptureViewModel CreateIScreenCaptureViewModel_382_4(global::DeepL.ViewModels.Ocr.Display.ScreenCaptureViewTrigger screenCaptureViewTrigger_382_0, global::System.Collections.Generic.IEnumerable<global::System.Globalization.CultureInfo> iEnumerable_382_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_382_2, global::System.Collections.Generic.List<object> list_382_3) {
            DeepL.Utilities.Events.EventAggregator local_382_134188_found = GetContainerInstanceEventAggregator_61_0();
            DeepL.ViewModels.Translator.TextTranslatorBridge local_382_134777_found = GetContainerInstanceTextTranslatorBridge_132_0();
            DeepL.ViewModels.MainWindow.ManageMainWindow local_382_135388_found = GetContainerInstanceManageMainWindow_51_0();
            MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel local_382_136035_found = GetContainerInstanceCurrentTextsViewModel_40_0();
            DeepL.Persistence.Option.Handling.InstancePreferencesHandling local_382_136068_found = GetContainerInstanceInstancePreferencesHandling_41_0();
            DeepL.Models.Oidc.CurrentUserFeatures local_382_136709_found = GetContainerInstanceCurrentUserFeatures_64_0();
            DeepL.ViewModels.Localization.Cultures local_382_137315_found = GetContainerInstanceCultures_220_0();
            return new global::DeepL.ViewModels.Ocr.ScreenCaptureViewModel(screenCaptureViewTrigger_382_0, iEnumerable_382_1, (DeepL.Utilities.Events.IEventPublisher)local_382_134188_found, (DeepL.ViewModels.Translator.Bridge.ITextTranslatorBridge)local_382_134777_found, (DeepL.ViewModels.MainWindow.Display.IDisplayMainWindow)local_382_135388_found, (MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)local_382_136035_found, (DeepL.Models.OptionsHandling.IInstancePreferencesHandling)local_382_136068_found, (DeepL.Models.Oidc.Api.ICurrentUserFeatures)local_382_136709_found, (DeepL.Models.Localization.ICultures)local_382_137315_found, GetContainerInstanceSupportedOcrLanguages_330_0());
        }

        /// <summary>
        /// The text detector and screen size helper getters both receive the view model being
        /// displayed. The logger, texts and point transformer getters take no arguments.
        /// </summary>
        private DeepL.Views.Ocr.ScreenCaptureView CreateScreenCaptureView_383_3(global::DeepL.ViewModels.Ocr.IScreenCaptureViewModel iScreenCaptureViewModel_383_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_383_1, global::System.Collections.Generic.List<object> list_383_2) {
            DeepL.Views.Ocr.TesseractTextDetector local_383_196723_found = GetContainerInstanceTesseractTextDetector_473_1(iScreenCaptureViewModel_383_0);
            MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel local_383_197364_found = GetContainerInstanceCurrentTextsViewModel_40_0();
            DeepL.Utilities.Logging.Logger local_383_197396_found = GetContainerInstanceLogger_34_0();
            DeepL.Views.Helper.ScreenSizeHelper local_383_198234_found = GetContainerInstanceScreenSizeHelper_474_1(iScreenCaptureViewModel_383_0);
            DeepL.Views.Helper.PointTransformer local_383_198872_found = GetContainerInstancePointTransformer_141_0();
            // The concrete detector is passed as IImageTextDetector<ImageTextDetectorSource>, the
            // type the view's constructor expects for its text detector.
            return new global::DeepL.Views.Ocr.ScreenCaptureView(iScreenCaptureViewModel_383_0, (DeepL.ViewModels.Ocr.Display.IImageTextDetector<DeepL.Views.Ocr.ImageTextDetectorSource>)local_383_196723_found, (MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)local_383_197364_found, (DeepL.Utilities.Logging.ILogger)local_383_197396_found, (DeepL.Views.Helper.IScreenSizeHelper)local_383_198234_found, (DeepL.Views.Helper.IPointTransformer)local_383_198872_found);
        }

        /// <summary>
        /// Returns the same bridge getter that the screen capture view model above uses.
        /// </summary>
        private DeepL.ViewModels.Translator.Bridge.ITextTranslatorBridge CreateITextTranslatorBridge_384_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_384_0, global::System.Collections.Generic.List<object> list_384_1) {
            return GetContainerInstanceTextTranslatorBridge_132_0();
        }

        /// <summary>
        /// The page identifier and opened-from value come from the caller; the other dependencies
        /// are assigned as properties after the constructor runs.
        /// </summary>
        private DeepL.ViewModels.FeaturesModal.IFeaturesModalViewModel CreateIFeaturesModalViewModel_385_4(DeepL.ViewModels.FeaturesModal.Display.FeaturesModalPageIdentifier featuresModalPageIdentifier_385_0, DeepL.ViewModels.FeaturesModal.Display.FeaturesModalOpenedFrom featuresModalOpenedFrom_385_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_385_2, global::System.Collections.Generic.List<object> list_385_3) {
            DeepL.ViewModels.FeaturesModal.EmptyPageViewModel local_385_18619_found = GetContainerInstanceEmptyPageViewModel_427_0();
            DeepL.ViewModels.MainWindow.MainWindowStateViewModel local_385_19193_found = GetContainerInstanceMainWindowStateViewModel_124_0();
            MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel local_385_19865_found = GetContainerInstanceCurrentTextsViewModel_40_0();
            DeepL.Utilities.Events.EventAggregator local_385_20500_found = GetContainerInstanceEventAggregator_61_0();
            // Each modal gets its own new page order object rather than a shared one.
            DeepL.ViewModels.FeaturesModal.IFeaturesModalPageOrder local_385_20774_found = new global::DeepL.ViewModels.FeaturesModal.FeaturesModalPageOrder();
            // Page configuration handling is built fresh around the container's options
            // repository.
            DeepL.Models.OptionsHandling.IFeaturesModalPageConfigurationHandling local_385_20776_found = new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
            // Constructor arguments are opened-from first and page identifier second, the reverse
            // of this method's parameters. Because the object initializer runs after the
            // constructor, none of the properties below are set while the constructor executes.
            DeepL.ViewModels.FeaturesModal.IFeaturesModalViewModel local_385_0 = new global::DeepL.ViewModels.FeaturesModal.FeaturesModalViewModel(featuresModalOpenedFrom_385_1, featuresModalPageIdentifier_385_0) {
                EmptyPageViewModel = local_385_18619_found,
                MainWindowStateViewModel = local_385_19193_found,
                CurrentTextsViewModel = local_385_19865_found,
                EventPublisher = local_385_20500_found,
                FeaturesModalPageOrder = local_385_20774_found,
                FeaturesModalPageConfigurationHandling = local_385_20776_found,
            };
            // Tracked on the caller's stack, unlike the screen capture view model, before being
            // returned.
            concurrentStack_385_2.Push(local_385_0);
            return local_385_0;
        }

        private DeepL.Views.FeaturesModal.FeaturesModalView CreateFeaturesModalView_386_3(DeepL.ViewModels.FeaturesModal.IFeaturesModalViewModel iFeaturesModalViewModel_386_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_386_1, global::System.Collections.Generic.List<object> list_386_2) {
            // The pages are created with the same view model, stack and list, so any page instance
            // that needs tracking joins the caller's collections.
            global::System.Collections.Generic.IEnumerable<DeepL.Views.FeaturesModal.IFeaturesModalPage> local_386_196185_found = CreateMultiIEnumerable_531_3(iFeaturesModalViewModel_386_0, concurrentStack_386_1, list_386_2);
            // A separate new page order instance is given to the view, not the one assigned to the
            // view model.
            DeepL.ViewModels.FeaturesModal.IFeaturesModalPageOrder local_386_196956_found = new global::DeepL.ViewModels.FeaturesModal.FeaturesModalPageOrder();
            DeepL.Views.Scheduling.DispatcherSchedulerOwner local_386_197306_found = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            // The scheduler owner is passed as IHaveMainScheduler.
            return new global::DeepL.Views.FeaturesModal.FeaturesModalView(iFeaturesModalViewModel_386_0, local_386_196185_found, local_386_196956_found, (DeepL.Utilities.Scheduling.IHaveMainScheduler)local_386_197306_found);
        }

        /// <summary>
        /// Same transient scope pattern as the assistant feature introduction display: the scope is
        /// added to the list first, then asked to build the display.
        /// </summary>
        private DeepL.Views.MiniDeepL.MiniDeepLDisplay CreateMiniDeepLDisplay_388_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_388_0, global::System.Collections.Generic.List<object> list_388_1) {
            DIE_DefaultTransientScope transientScope = new DIE_DefaultTransientScope() {
                Container_214_8 = this,
            };
            list_388_1.Add(transientScope);
            return transientScope.CreateTransientScopeMiniDeepLDisplay_434_1(list_388_1);
        }

        /// <summary>
        /// Same transient scope pattern; the scope is tracked in the caller's list before the
        /// browser display is created.
        /// </summary>
        private DeepL.Views.Oidc.Browser.OidcBrowserDisplay CreateOidcBrowserDisplay_408_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_408_0, global::System.Collections.Generic.List<object> list_408_1) {
            DIE_DefaultTransientScope transientScope = new DIE_DefaultTransientScope() {
                Container_214_8 = this,
            };
            list_408_1.Add(transientScope);
            return transientScope.CreateTransientScopeOidcBrowserDisplay_462_1(list_408_1);
        }

        /// <summary>
        /// Forwards to the container-level checker getter; nothing is pushed onto the stack.
        /// </summary>
        private DeepL.ViewModels.HiddenMenu.Display.IAutomationIdToolTipChecker CreateIAutomationIdToolTipChecker_447_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_447_0, global::System.Collections.Generic.List<object> list_447_1) {
            return GetContainerInstanceAutomationIdToolTipChecker_498_0();
        }

        /// <summary>
        /// Wraps the caller's automation element in a new adapter on each call.
        /// </summary>
        private DeepL.Utilities.Automation.IExternalUiElement CreateIExternalUiElement_457_3(global::FlaUI.Core.AutomationElements.AutomationElement automationElement_457_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_457_1, global::System.Collections.Generic.List<object> list_457_2) {
            return new global::DeepL.Utilities.Automation.ExternalUiAutomationElement(automationElement_457_0);
        }

        /// <summary>
        /// Forwards to the container-level getter for the overwrite container.
        /// </summary>
        private DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer CreateAbFlagSystemOverwriteContainer_460_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_460_0, global::System.Collections.Generic.List<object> list_460_1) {
            return GetContainerInstanceAbFlagSystemOverwriteContainer_520_0();
        }

        /// <summary>
        /// Forwards to the container-level getter for the UI test override container.
        /// </summary>
        private DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer CreateUiTestAbFlagSystemOverrideContainer_461_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_461_0, global::System.Collections.Generic.List<object> list_461_1) {
            return GetContainerInstanceUiTestAbFlagSystemOverrideContainer_521_0();
        }

        /// <summary>
        /// Returns the container's close prompt view model; the dialog closing handler below uses
        /// the same getter.
        /// </summary>
        private DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel CreateClosePromptViewModel_467_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_467_0, global::System.Collections.Generic.List<object> list_467_1) {
            return GetContainerInstanceClosePromptViewModel_524_0();
        }

        /// <summary>
        /// Builds a new view on each call around whichever view model the caller passes.
        /// </summary>
        private DeepL.Views.B2B.BlockUsage.ClosePromptView CreateClosePromptView_468_3(DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel closePromptViewModel_468_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_468_1, global::System.Collections.Generic.List<object> list_468_2) {
            return new global::DeepL.Views.B2B.BlockUsage.ClosePromptView(closePromptViewModel_468_0);
        }

        /// <summary>
        /// The handler receives three things: a newly built close prompt view over the caller's
        /// view model, the close prompt view model from the container-level getter, and the current
        /// active window.
        /// </summary>
        private DeepL.Views.B2B.BlockUsage.DialogClosingHandler CreateDialogClosingHandler_469_4(DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel closePromptViewModel_469_0, DeepL.Views.B2B.BlockUsage.ClosePromptView closePromptView_469_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_469_2, global::System.Collections.Generic.List<object> list_469_3) {
            global::DeepL.Views.B2B.BlockUsage.ClosePromptView local_469_37320_found = new global::DeepL.Views.B2B.BlockUsage.ClosePromptView(closePromptViewModel_469_0);
            DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel local_469_37642_found = GetContainerInstanceClosePromptViewModel_524_0();
            DeepL.Views.MainWindow.CurrentActiveWindow local_469_37889_found = GetContainerInstanceCurrentActiveWindow_121_0();
            return new global::DeepL.Views.B2B.BlockUsage.DialogClosingHandler(local_469_37320_found, local_469_37642_found, local_469_37889_found);
        }

        /// <summary>
        /// Constructor arguments are reordered to window, text, action, flag, followed by the
        /// shared texts view model.
        /// </summary>
        private DeepL.Views.Dialogs.ProgressDialog CreateProgressDialog_479_6(global::System.String string_479_0, global::System.Boolean boolean_479_1, global::System.Action action_479_2, global::System.Windows.Window window_479_3, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_479_4, global::System.Collections.Generic.List<object> list_479_5) {
            MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel local_479_613510_found = GetContainerInstanceCurrentTextsViewModel_40_0();
            return new global::DeepL.Views.Dialogs.ProgressDialog(window_479_3, string_479_0, action_479_2, boolean_479_1, (MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)local_479_613510_found);
        }

        /// <summary>
        /// The buffer gets the caller's receiver, the scheduler owner as
        /// ICreateSchedulerWithDedicatedThread, and the logger. It is tracked on the caller's
        /// stack.
        /// </summary>
        private DeepL.Rpc.Statistics.Resilience.IStatisticBuffer CreateIStatisticBuffer_481_3(DeepL.Rpc.Statistics.Resilience.IStatisticBufferReceiver iStatisticBufferReceiver_481_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_481_1, global::System.Collections.Generic.List<object> list_481_2) {
            DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner local_481_14106_found = GetContainerInstanceAppIndependentSchedulersOwner_46_0();
            DeepL.Utilities.Logging.Logger local_481_14421_found = GetContainerInstanceLogger_34_0();
            DeepL.Rpc.Statistics.Resilience.IStatisticBuffer local_481_0 = new global::DeepL.Rpc.Statistics.Resilience.StatisticBuffer(iStatisticBufferReceiver_481_0, (DeepL.Utilities.Scheduling.ICreateSchedulerWithDedicatedThread)local_481_14106_found, local_481_14421_found);
            concurrentStack_481_1.Push(local_481_0);
            return local_481_0;
        }

        /// <summary>
        /// The control is bound to the image translation view model supplied by the caller, so each
        /// caller gets its own control.
        /// </summary>
        private DeepL.Views.ImageTranslation.ImageSourceLanguageSelectionControl CreateImageSourceLanguageSelectionControl_499_3(DeepL.ViewModels.ImageTranslation.IImageTranslationViewModel iImageTranslationViewModel_499_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_499_1, global::System.Collections.Generic.List<object> list_499_2) {
            return new global::DeepL.Views.ImageTranslation.ImageSourceLanguageSelectionControl(iImageTranslationViewModel_499_0);
        }

        /// <summary>
        /// Same as the source language control, for the target language.
        /// </summary>
        private DeepL.Views.ImageTranslation.ImageTargetLanguageSelectionControl CreateImageTargetLanguageSelectionControl_500_3(DeepL.ViewModels.ImageTranslation.IImageTranslationViewModel iImageTranslationViewModel_500_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_500_1, global::System.Collections.Generic.List<object> list_500_2) {
            return new global::DeepL.Views.ImageTranslation.ImageTargetLanguageSelectionControl(iImageTranslationViewModel_500_0);
        }

        /// <summary>
        /// The banner gets the view model from the container-level getter, cast to its interface.
        /// </summary>
        private DeepL.Views.Oidc.InvoluntarilyLogoutBanner CreateInvoluntarilyLogoutBanner_501_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_501_0, global::System.Collections.Generic.List<object> list_501_1) {
            return new global::DeepL.Views.Oidc.InvoluntarilyLogoutBanner((DeepL.ViewModels.Oidc.IInvoluntarilyLogoutBannerViewModel)GetContainerInstanceInvoluntarilyLogoutBannerViewModel_577_0());
        }

        /// <summary>
        /// Pairs the variant with the reason it was chosen in a new object on every call.
        /// </summary>
        private DeepL.Models.ABExperimentation.IAbReasonedVariantChoice CreateIAbReasonedVariantChoice_519_4(DeepL.Utilities.ABExperimentation.AbVariant abVariant_519_0, DeepL.Models.ABExperimentation.AbVariantChoiceReason abVariantChoiceReason_519_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_519_2, global::System.Collections.Generic.List<object> list_519_3) {
            return new global::DeepL.Models.ABExperimentation.AbReasonedVariantChoice(abVariant_519_0, abVariantChoiceReason_519_1);
        }

        /// <summary>
        /// Forwards to the container-level getter for the anonymous-account block view model.
        /// </summary>
        private DeepL.ViewModels.B2B.BlockUsage.BlockAnonymousAccountViewModel CreateBlockAnonymousAccountViewModel_525_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_525_0, global::System.Collections.Generic.List<object> list_525_1) {
            return GetContainerInstanceBlockAnonymousAccountViewModel_555_0();
        }

        /// <summary>
        /// Forwards to the container-level getter for the free-account block view model.
        /// </summary>
        private DeepL.ViewModels.B2B.BlockUsage.BlockFreeAccountViewModel CreateBlockFreeAccountViewModel_526_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_526_0, global::System.Collections.Generic.List<object> list_526_1) {
            return GetContainerInstanceBlockFreeAccountViewModel_556_0();
        }

        /// <summary>
        /// Forwards to the container-level getter for the expired-subscription block view model.
        /// </summary>
        private DeepL.ViewModels.B2B.BlockUsage.BlockSubscriptionExpiredViewModel CreateBlockSubscriptionExpiredViewModel_527_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_527_0, global::System.Collections.Generic.List<object> list_527_1) {
            return GetContainerInstanceBlockSubscriptionExpiredViewModel_557_0();
        }

        /// <summary>
        /// All four dependencies come from container-level getters and are cast to interfaces, but
        /// the view model itself is new on each call.
        /// </summary>
        private DeepL.ViewModels.Oidc.IInactiveSubscriptionViewModel CreateIInactiveSubscriptionViewModel_535_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_535_0, global::System.Collections.Generic.List<object> list_535_1) {
            DeepL.ViewModels.Dialogs.DisplayExternalSites local_535_030_found = GetContainerInstanceDisplayExternalSites_134_0();
            MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel local_535_032_found = GetContainerInstanceCurrentTextsViewModel_40_0();
            DeepL.Models.Oidc.CurrentUserFeatures local_535_034_found = GetContainerInstanceCurrentUserFeatures_64_0();
            DeepL.Utilities.Events.EventAggregator local_535_036_found = GetContainerInstanceEventAggregator_61_0();
            DeepL.ViewModels.Oidc.IInactiveSubscriptionViewModel local_535_0 = new global::DeepL.ViewModels.Oidc.InactiveSubscriptionViewModel((DeepL.ViewModels.Dialogs.Display.IDisplayExternalSites)local_535_030_found, (MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)local_535_032_found, (DeepL.Models.Oidc.Api.ICurrentUserFeatures)local_535_034_found, (DeepL.Utilities.Events.IEventPublisher)local_535_036_found);
            // Tracked on the caller's stack before return, like the features modal view model and
            // statistic buffer.
            concurrentStack_535_0.Push(local_535_0);
            return local_535_0;
        }
    }
}
#pragma warning restore CA1416
