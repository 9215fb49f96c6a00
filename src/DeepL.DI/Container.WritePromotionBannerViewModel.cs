/*
 * Lazily builds and caches six objects, one instance of each per Container, each in its own
 * getter. Each getter follows the same path: return the cached field if it is set, otherwise wait
 * on that getter's own lock, check the field again, refuse if the container is disposed, and
 * construct the object from the container's other getters. It then pushes a local disposal stack
 * onto _disposal_1_5, adds a local collection to transientScopeDisposal_1_23 and stores the
 * object. A shared resolution counter stays raised for the whole build. The lock field is cleared
 * after a successful build.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using MrMeeseeks.ResXToViewModelGenerator;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.WindowsToast;
using DeepL.Persistence;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Entities;
using DeepL.Persistence.Option.Handling;
using DeepL.Persistence.TranslationHistory;
using DeepL.Models;
using DeepL.Models.ABExperimentation;
using DeepL.Models.B2B;
using DeepL.Models.Browser;
using DeepL.Models.Browser.Extensions.Chromium;
using DeepL.Models.Browser.Extensions.Edge;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Models.Session;
using DeepL.Models.Shortcuts;
using DeepL.Rpc.Oidc;
using DeepL.Rpc.Statistics;
using DeepL.Views;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Installer;
using DeepL.Views.Scheduling;
using DeepL.Views.SleepMode;
using DeepL.ViewModels;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.DocTrans;
using DeepL.ViewModels.DocTrans.Bridge;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.MainWindow.Titlebar;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.SleepMode;
using DeepL.ViewModels.Statistics;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Write;

#pragma warning disable 1591
// ReSharper disable once StyleCop.SA1310, MemberCanBePrivate.Global, ArrangeTypeMemberModifiers, UnusedMethodReturnValue.Global, UnusedMember.Global, RedundantTypeArgumentsOfMethod

namespace DeepL.DI
{
        internal sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27, IAsyncDisposable, IDisposable
        {
            /// <summary>
            /// Returns the single WritePromotionBannerViewModel of this container, building it on
            /// first use; later calls return the same object.
            /// </summary>
            private WritePromotionBannerViewModel GetContainerInstanceWritePromotionBannerViewModel_572_0()
            {
               // Both locals are created before the cached-field check, so even a call that
               // returns early allocates them. disposalStack receives the new instance and is
               // later pushed onto _disposal_1_5. safeTransientCollection is added to
               // transientScopeDisposal_1_23 and is also given to the exception handler.
               var safeTransientCollection = new List<object>();
               var disposalStack = new ConcurrentStack<object>();
               // Fast path with no locking. Nothing shown ever resets this field, so once it is
               // set every later call returns here.
               if(_containerInstanceFieldWritePromotionBannerViewModel_1_528 is not null) return _containerInstanceFieldWritePromotionBannerViewModel_1_528;
               // The lock is copied to a local because the field is set to null after a successful
               // build; waiting and releasing through the local keeps both calls on the same
               // object. A null copy means a build already stored the instance, so the ?. calls
               // are skipped and the check below returns it.
               var containerInstanceLock_1_529 = _containerInstanceLock_1_529;
               containerInstanceLock_1_529?.Wait();
               try
               {
                 // Second check under the lock. Example: threads A and B both pass the first
                 // check. A waits first, builds and stores. B waits, wakes after A's release, and
                 // returns A's object here, so the constructor runs once.
                 if (_containerInstanceFieldWritePromotionBannerViewModel_1_528 is not null) return _containerInstanceFieldWritePromotionBannerViewModel_1_528;
                 // Disposal is checked only after both cached-field checks, so an instance built
                 // before disposal is still returned afterwards.
                 if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Write.WritePromotionBannerViewModel"" instance anymore.");
                 try
                 {
                   // The counter is raised before any dependency getter runs, so it covers their
                   // work too. The finally block lowers it again whether the build succeeded or
                   // threw.
                   Interlocked.Increment(ref resolutionCounter_1_21);
                   // Each dependency comes from another getter and is cast to the interface the
                   // constructor takes. DialogConfigurationConfigurationHandling is the only
                   // argument created with new here, wrapping the options repository, so it is
                   // built once along with the banner.
                   var instance572 = new WritePromotionBannerViewModel((ICurrentUser)GetContainerInstanceCurrentUser_44_0(), (ICurrentUserFeatures)GetContainerInstanceCurrentUserFeatures_64_0(), (ICurrentIdentity)GetContainerInstanceCurrentIdentity_76_0(), (ICurrentTextsViewModel)GetContainerInstanceCurrentTextsViewModel_40_0(), (IHaveMainScheduler)GetContainerInstanceDispatcherSchedulerOwner_49_0(), new DialogConfigurationConfigurationHandling((IRepository<Options>)GetContainerInstanceOptionsRepository_107_0()), (IDisplayExternalSites)GetContainerInstanceDisplayExternalSites_134_0(), (IDateTimeOffsetSource)GetContainerInstanceDateTimeOffsetSource_114_0(), (IEventPublisher)GetContainerInstanceEventAggregator_61_0());
                   disposalStack.Push(instance572);
                   // Disposal is checked again because the container may have been disposed while
                   // the dependencies were being built. A throw here reaches the catch with the
                   // instance already on disposalStack.
                   if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Write.WritePromotionBannerViewModel"" instance anymore.");
                   // The stack reaches _disposal_1_5 only after the second disposal check passed,
                   // so a rejected build never adds to it.
                   _disposal_1_5.Push(disposalStack);
                   // Wait(-1) waits with no timeout and its result is discarded. The lock guards
                   // transientScopeDisposal_1_23 because every getter here, and the reader factory
                   // below, append to it.
                   _ = transientScopeDisposalLock_1_24.Wait(-1);
                   try { transientScopeDisposal_1_23.AddRange(safeTransientCollection); } finally { transientScopeDisposalLock_1_24.Release(); }
                   // The field is set last, after registration, so the fast-path check cannot
                   // return an instance that has not been registered yet. If any step above
                   // throws, the catch passes the exception, disposalStack and
                   // safeTransientCollection to DisposeExceptionHandlingSyncOnly_0_19 and throws
                   // what it returns. The field then stays null, so the next call tries again.
                   _containerInstanceFieldWritePromotionBannerViewModel_1_528 = instance572;
                 }
                 catch(Exception e) { throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack, safeTransientCollection); }
                 finally
                 {
                   Interlocked.Decrement(ref resolutionCounter_1_21);
                   // Runs after every build, successful or not, handing _disposed_1_0 and the
                   // counter by reference, plus releaseDisposeAsync_1_22, to
                   // ReleaseDisposeAsync_0_21.
                   DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                 }
               }
               finally { containerInstanceLock_1_529?.Release(); }
               // Reached only when this call stored the instance, because early returns and
               // exceptions skip it. A failed build therefore keeps the lock for its retry.
               _containerInstanceLock_1_529 = null;
               return _containerInstanceFieldWritePromotionBannerViewModel_1_528;
            }
            
            /// <summary>
            /// Same caching, locking and registration as the banner getter, for the single
            /// DocTransViewModel of this container.
            /// </summary>
            private DocTransViewModel GetContainerInstanceDocTransViewModel_573_0()
            {
               var safeTransientCollection = new List<object>();
               var disposalStack = new ConcurrentStack<object>();
               if(_containerInstanceFieldDocTransViewModel_1_530 is not null) return _containerInstanceFieldDocTransViewModel_1_530;
               var containerInstanceLock_1_531 = _containerInstanceLock_1_531;
               containerInstanceLock_1_531?.Wait();
               try
               {
                 if (_containerInstanceFieldDocTransViewModel_1_530 is not null) return _containerInstanceFieldDocTransViewModel_1_530;
                 if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.DocTrans.DocTransViewModel"" instance anymore.");
                 try
                 {
                   Interlocked.Increment(ref resolutionCounter_1_21);
                   // Arguments are evaluated left to right, so the fourteen getters run in this
                   // order. If one throws, for example GetContainerInstanceFileSystem_106_0, the
                   // constructor never runs and disposalStack stays empty for the handler. The
                   // event aggregator is cast to IEventAggregator here but to IEventPublisher
                   // elsewhere, and the app instance is passed as IRestart.
                   var instance573 = new DocTransViewModel((IDocTransRouteConfiguration)GetContainerInstanceDocTransRouteConfiguration_543_0(), (IReadDeveloperOptions)GetContainerInstanceDeveloperOptions_66_0(), (ICurrentTextsViewModel)GetContainerInstanceCurrentTextsViewModel_40_0(), (IUiThemingViewModel)GetContainerInstanceUiThemingViewModel_139_0(), (ICurrentUser)GetContainerInstanceCurrentUser_44_0(), (ISessionManager)GetContainerInstanceSessionManager_111_0(), (IRestart)GetContainerInstanceApp_26_0(), (IHaveMainScheduler)GetContainerInstanceDispatcherSchedulerOwner_49_0(), (IInstancePreferencesHandling)GetContainerInstanceInstancePreferencesHandling_41_0(), (IEventAggregator)GetContainerInstanceEventAggregator_61_0(), (IFileSystem)GetContainerInstanceFileSystem_106_0(), (IDisplayMainWindow)GetContainerInstanceManageMainWindow_51_0(), (IDocTransBridge)GetContainerInstanceDocTransBridge_213_0(), (IDisplayExternalSites)GetContainerInstanceDisplayExternalSites_134_0());
                   disposalStack.Push(instance573);
                   // Re-checked after construction, as in the banner getter, before the stack is
                   // handed over.
                   if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.DocTrans.DocTransViewModel"" instance anymore.");
                   _disposal_1_5.Push(disposalStack);
                   _ = transientScopeDisposalLock_1_24.Wait(-1);
                   try { transientScopeDisposal_1_23.AddRange(safeTransientCollection); } finally { transientScopeDisposalLock_1_24.Release(); }
                   // Stored last, so the fast path at the top only ever sees a registered
                   // instance.
                   _containerInstanceFieldDocTransViewModel_1_530 = instance573;
                 }
                 catch(Exception e) { throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack, safeTransientCollection); }
                 finally
                 {
                   Interlocked.Decrement(ref resolutionCounter_1_21);
                   DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                 }
               }
               finally { containerInstanceLock_1_531?.Release(); }
               // Skipped by early returns and exceptions, as above.
               _containerInstanceLock_1_531 = null;
               return _containerInstanceFieldDocTransViewModel_1_530;
            }
            
            /// <summary>
            /// Same pattern, building the single UserBadgeViewModel from six dependencies.
            /// </summary>
            private UserBadgeViewModel GetContainerInstanceUserBadgeViewModel_576_0()
            {
               var safeTransientCollection = new List<object>();
               var disposalStack = new ConcurrentStack<object>();
               if(_containerInstanceFieldUserBadgeViewModel_1_532 is not null) return _containerInstanceFieldUserBadgeViewModel_1_532;
               var containerInstanceLock_1_533 = _containerInstanceLock_1_533;
               containerInstanceLock_1_533?.Wait();
               try
               {
                 if (_containerInstanceFieldUserBadgeViewModel_1_532 is not null) return _containerInstanceFieldUserBadgeViewModel_1_532;
                 if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.Titlebar.UserBadgeViewModel"" instance anymore.");
                 try
                 {
                   Interlocked.Increment(ref resolutionCounter_1_21);
                   // GetContainerInstanceEventAggregator_61_0 supplies the publisher, the same
                   // getter other builders use. The OIDC view model and main-window state are
                   // taken from their own getters, never created here.
                   var instance576 = new UserBadgeViewModel((IEventPublisher)GetContainerInstanceEventAggregator_61_0(), (IMainWindowStateViewModel)GetContainerInstanceMainWindowStateViewModel_124_0(), (IDisplayExternalSites)GetContainerInstanceDisplayExternalSites_134_0(), (IOidcViewModel)GetContainerInstanceOidcViewModel_246_0(), (ICurrentUser)GetContainerInstanceCurrentUser_44_0(), (IHaveMainScheduler)GetContainerInstanceDispatcherSchedulerOwner_49_0());
                   disposalStack.Push(instance576);
                   if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.Titlebar.UserBadgeViewModel"" instance anymore.");
                   _disposal_1_5.Push(disposalStack);
                   _ = transientScopeDisposalLock_1_24.Wait(-1);
                   try { transientScopeDisposal_1_23.AddRange(safeTransientCollection); } finally { transientScopeDisposalLock_1_24.Release(); }
                   // Stored only after the stack and collection were registered.
                   _containerInstanceFieldUserBadgeViewModel_1_532 = instance576;
                 }
                 catch(Exception e) { throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack, safeTransientCollection); }
                 finally
                 {
                   Interlocked.Decrement(ref resolutionCounter_1_21);
                   DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                 }
               }
               finally { containerInstanceLock_1_533?.Release(); }
               // Cleared only after this call stored the instance.
               _containerInstanceLock_1_533 = null;
               return _containerInstanceFieldUserBadgeViewModel_1_532;
            }
            
            /// <summary>
            /// Same pattern, building the single InvoluntarilyLogoutBannerViewModel from five
            /// dependencies.
            /// </summary>
            private InvoluntarilyLogoutBannerViewModel GetContainerInstanceInvoluntarilyLogoutBannerViewModel_577_0()
            {
               var safeTransientCollection = new List<object>();
               var disposalStack = new ConcurrentStack<object>();
               if(_containerInstanceFieldInvoluntarilyLogoutBannerViewModel_1_534 is not null) return _containerInstanceFieldInvoluntarilyLogoutBannerViewModel_1_534;
               var containerInstanceLock_1_535 = _containerInstanceLock_1_535;
               containerInstanceLock_1_535?.Wait();
               try
               {
                 if (_containerInstanceFieldInvoluntarilyLogoutBannerViewModel_1_534 is not null) return _containerInstanceFieldInvoluntarilyLogoutBannerViewModel_1_534;
                 if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Oidc.InvoluntarilyLogoutBannerViewModel"" instance anymore.");
                 try
                 {
                   Interlocked.Increment(ref resolutionCounter_1_21);
                   // Shares GetContainerInstanceDisplayOidcLogin_77_0 with the
                   // UserMigrationViewModel getter below.
                   var instance577 = new InvoluntarilyLogoutBannerViewModel((ICurrentTextsViewModel)GetContainerInstanceCurrentTextsViewModel_40_0(), (IDisplayOidcLogin)GetContainerInstanceDisplayOidcLogin_77_0(), (ICurrentIdentity)GetContainerInstanceCurrentIdentity_76_0(), (IHaveMainScheduler)GetContainerInstanceDispatcherSchedulerOwner_49_0(), (IEventPublisher)GetContainerInstanceEventAggregator_61_0());
                   disposalStack.Push(instance577);
                   if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Oidc.InvoluntarilyLogoutBannerViewModel"" instance anymore.");
                   _disposal_1_5.Push(disposalStack);
                   _ = transientScopeDisposalLock_1_24.Wait(-1);
                   try { transientScopeDisposal_1_23.AddRange(safeTransientCollection); } finally { transientScopeDisposalLock_1_24.Release(); }
                   // Stored last. Later callers return it from the unlocked check.
                   _containerInstanceFieldInvoluntarilyLogoutBannerViewModel_1_534 = instance577;
                 }
                 catch(Exception e) { throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack, safeTransientCollection); }
                 finally
                 {
                   Interlocked.Decrement(ref resolutionCounter_1_21);
                   DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                 }
               }
               finally { containerInstanceLock_1_535?.Release(); }
               _containerInstanceLock_1_535 = null;
               return _containerInstanceFieldInvoluntarilyLogoutBannerViewModel_1_534;
            }
            
            /// <summary>
            /// Same pattern, with the smallest constructor here, taking only the texts view model
            /// and the OIDC login display.
            /// </summary>
            private UserMigrationViewModel GetContainerInstanceUserMigrationViewModel_588_0()
            {
               var safeTransientCollection = new List<object>();
               var disposalStack = new ConcurrentStack<object>();
               if(_containerInstanceFieldUserMigrationViewModel_1_536 is not null) return _containerInstanceFieldUserMigrationViewModel_1_536;
               var containerInstanceLock_1_537 = _containerInstanceLock_1_537;
               containerInstanceLock_1_537?.Wait();
               try
               {
                 if (_containerInstanceFieldUserMigrationViewModel_1_536 is not null) return _containerInstanceFieldUserMigrationViewModel_1_536;
                 if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Oidc.UserMigrationViewModel"" instance anymore.");
                 try
                 {
                   Interlocked.Increment(ref resolutionCounter_1_21);
                   // Both arguments come from getters also used by the other builders in this
                   // file.
                   var instance588 = new UserMigrationViewModel((ICurrentTextsViewModel)GetContainerInstanceCurrentTextsViewModel_40_0(), (IDisplayOidcLogin)GetContainerInstanceDisplayOidcLogin_77_0());
                   disposalStack.Push(instance588);
                   if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Oidc.UserMigrationViewModel"" instance anymore.");
                   _disposal_1_5.Push(disposalStack);
                   _ = transientScopeDisposalLock_1_24.Wait(-1);
                   try { transientScopeDisposal_1_23.AddRange(safeTransientCollection); } finally { transientScopeDisposalLock_1_24.Release(); }
                   // Stored after registration, as in the other getters.
                   _containerInstanceFieldUserMigrationViewModel_1_536 = instance588;
                 }
                 catch(Exception e) { throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack, safeTransientCollection); }
                 finally
                 {
                   Interlocked.Decrement(ref resolutionCounter_1_21);
                   DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                 }
               }
               finally { containerInstanceLock_1_537?.Release(); }
               _containerInstanceLock_1_537 = null;
               return _containerInstanceFieldUserMigrationViewModel_1_536;
            }
            
            /// <summary>
            /// Same caching and locking for the single EdgeExtensionDetector. Its second
            /// constructor argument is a factory delegate rather than a resolved object.
            /// </summary>
            private EdgeExtensionDetector GetContainerInstanceEdgeExtensionDetector_589_0()
            {
               var safeTransientCollection = new List<object>();
               var disposalStack = new ConcurrentStack<object>();
               if(_containerInstanceFieldEdgeExtensionDetector_1_538 is not null) return _containerInstanceFieldEdgeExtensionDetector_1_538;
               var containerInstanceLock_1_539 = _containerInstanceLock_1_539;
               containerInstanceLock_1_539?.Wait();
               try
               {
                 if (_containerInstanceFieldEdgeExtensionDetector_1_538 is not null) return _containerInstanceFieldEdgeExtensionDetector_1_538;
                 if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Browser.Extensions.Edge.EdgeExtensionDetector"" instance anymore.");
                 try
                 {
                   Interlocked.Increment(ref resolutionCounter_1_21);
                   // The lambda body does not run here; it runs each time the detector invokes the
                   // delegate, and every invocation builds a new IChromiumPreferencesReader rather
                   // than a cached one. The detector itself is never pushed onto disposalStack, so
                   // the stack pushed after construction holds nothing from this getter.
                   var instance589 = new EdgeExtensionDetector((IFileSystem)GetContainerInstanceFileSystem_106_0(), argument => 
                   {
                     // Each factory call gets its own collection and stack, so readers from
                     // separate calls are registered separately.
                     var readerTransientCollection = new List<object>();
                     var readerDisposalStack = new ConcurrentStack<object>();
                     // There is no cached field or lock inside the factory. Disposal is the only
                     // guard, checked before and after each reader is created.
                     if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Browser.Extensions.Chromium.IChromiumPreferencesReader"" instance anymore.");
                     try
                     {
                       // Raised per factory call and lowered in the finally below, even though the
                       // outer build finished long before.
                       Interlocked.Increment(ref resolutionCounter_1_21);
                       // argument is passed through unchanged, together with this call's stack and
                       // collection.
                       var returnValue = CreateIChromiumPreferencesReader_699_3(argument, readerDisposalStack, readerTransientCollection);
                       // A container disposed during reader creation makes this call throw, and
                       // the catch hands the reader's stack and collection to the handler.
                       if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Browser.Extensions.Chromium.IChromiumPreferencesReader"" instance anymore.");
                       // The reader's stack joins _disposal_1_5 only after that check, as the
                       // getters do with their own stacks.
                       _disposal_1_5.Push(readerDisposalStack);
                       _ = transientScopeDisposalLock_1_24.Wait(-1);
                       // Guarded by the same lock as the getters, because factory calls may run at
                       // any time after construction.
                       try { transientScopeDisposal_1_23.AddRange(readerTransientCollection); } finally { transientScopeDisposalLock_1_24.Release(); }
                       // The finally still lowers the counter after this return.
                       return returnValue;
                     }
                     catch(Exception e) { throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, readerDisposalStack, readerTransientCollection); }
                     finally
                     {
                       Interlocked.Decrement(ref resolutionCounter_1_21);
                       // Runs after every factory call, successful or failed, just as after a
                       // getter's build.
                       DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                     }
                   }
                 );
                   // Checked after the constructor returns. At this point the delegate exists but
                   // has not been invoked by this code.
                   if (Disposed_1_2) throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Browser.Extensions.Edge.EdgeExtensionDetector"" instance anymore.");
                   _disposal_1_5.Push(disposalStack);
                   _ = transientScopeDisposalLock_1_24.Wait(-1);
                   try { transientScopeDisposal_1_23.AddRange(safeTransientCollection); } finally { transientScopeDisposalLock_1_24.Release(); }
                   // Stored after registration, so the fast path sees the detector only once this
                   // build has finished.
                   _containerInstanceFieldEdgeExtensionDetector_1_538 = instance589;
                 }
                 catch(Exception e) { throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack, safeTransientCollection); }
                 finally
                 {
                   Interlocked.Decrement(ref resolutionCounter_1_21);
                   DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                 }
               }
               finally { containerInstanceLock_1_539?.Release(); }
               // Cleared only after a successful build, so a failed build keeps the lock for its
               // retry.
               _containerInstanceLock_1_539 = null;
               return _containerInstanceFieldEdgeExtensionDetector_1_538;
            }
            
        }
}
