/*
 * Resolves six singletons for the Container on demand: AboutControlContext, AccountBarViewModel,
 * NotificationsViewModel, BurgerMenuContext, ImageTranslationControlContext and
 * OidcSchemeCallDelegation. Each has a private method that builds the object and caches it in a
 * field. Every resolver follows the same path. It checks the cached field without a lock, waits on
 * a per-type SemaphoreSlim and checks the field again. It then checks that the container is not
 * disposed, resolves any dependencies through other container methods, constructs the object and
 * checks disposal a second time. Finally it registers tracked objects in the container's disposal
 * collections and stores the result in the cache. The shared resolution counter is raised for the
 * length of each build and handed, together with the disposed flag, to the MrMeeseeks.DIE
 * DisposeUtility afterwards. Failures are routed through that same utility with the objects
 * collected so far.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MrMeeseeks.DIE;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Models.Oidc;
using DeepL.Utilities.Events;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Titlebar;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc.Display;
using DeepL.Models.Oidc.OidcScheme;
using DeepL.Views;
using DeepL.Views.Browser;
using DeepL.Views.ImageTranslation;
using DeepL.Views.MainWindow.Titlebar;
using DeepL.Views.Oidc;
using DeepL.Views.Scheduling;
using DeepL.Views.SleepMode;

#pragma warning disable CS0168
#pragma warning disable CS0219
#pragma warning disable CS8981
namespace DeepL.DI
{
    // Container
    partial class Container
    {
        // DeepL.Views.About.AboutControlContext, Singleton
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "AccessToModifiedClosure")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "LoopCanBeConvertedToQuery")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::DeepL.Views.About.AboutControlContext _containerInstanceFieldAboutControlContext_1_434;
        /// <summary>
        /// Guards the first creation of AboutControlContext. A SemaphoreSlim with a count of 1 lets
        /// one thread build at a time. The field is nullable because the resolver sets it to null
        /// once the instance is cached; from then on, callers find the cached field and never reach
        /// the lock.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAssignment")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_435 = new(1);
        /// <summary>
        /// Returns the container's single AboutControlContext and creates it on the first call.
        /// Unlike the other resolvers here, it uses a parameterless constructor and then assigns
        /// CurrentTextsViewModel, AboutViewModel and LoggingViewModel as properties, each cast to
        /// its interface type. If anything throws before the final store, the cache field stays
        /// default, so the next call attempts the whole build again from the start.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuspiciousTypeConversion.Global")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantCast")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ConvertTypeCheckToNullCheck")]
        private global::DeepL.Views.About.AboutControlContext GetContainerInstanceAboutControlContext_443_0()
        {
            // Holds objects bound for the container's transient-scope disposal list. On success
            // they are moved there under transientScopeDisposalLock_1_24; on failure they are
            // handed to the failure handler. This method adds nothing to the list, so it is passed
            // on empty.
            var localInstances_0 = new global::System.Collections.Generic.List<global::System.Object>();
            // Holds disposables created by this build. On success the whole stack is pushed onto
            // _disposal_1_5 as a single entry. AboutControlContext itself is never pushed here, so
            // for this type the stack stays empty.
            var localDisposal_0 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // IfCreated (this.ContainerInstances)
            if (this._containerInstanceFieldAboutControlContext_1_434 != default) return this._containerInstanceFieldAboutControlContext_1_434;
            // Lock (this.ContainerInstances)
            // ReSharper disable once ConditionIsAlwaysTrueOrFalseAccordingToNullableAPIContract
            var containerInstanceLock_1_435 = _containerInstanceLock_1_435;
            // The lock is read into a local first, so that this Wait and the Release in the
            // finally act on the same semaphore even if another thread sets the field to null in
            // between. The field is nulled only after the instance field was assigned. A null copy
            // therefore means the object already exists, and the check inside the try returns it.
            containerInstanceLock_1_435?.Wait();
            // The lock stays held while dependencies are resolved below, so the dependency graph
            // must not lead back to this method on the same thread. SemaphoreSlim is not
            // reentrant, and such a call would block on Wait.
            try
            {
                // IfCreated (this.ContainerInstances)
                if (this._containerInstanceFieldAboutControlContext_1_434 != default) return this._containerInstanceFieldAboutControlContext_1_434;
                // Disposed (this)
#pragma warning disable CS0162 // Unreachable code detected
                if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.About.AboutControlContext\" instance anymore.");
#pragma warning restore CS0162 // Unreachable code detected

                // Statements AccessField -> Self -> True -> Implementation
                try
                {
                    // Increment resolution counter
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Dependency
                    // CurrentTextsViewModel
                    //          <= Implementation: [DeepL.DI.dll]:MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel
                    var v_article_0 = GetContainerInstanceCurrentTextsViewModel_40_0()/* ID: 40 */;
                    // Dependency
                    // IAboutViewModel
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.ViewModels.About.AboutViewModel
                    var v_article_1 = GetContainerInstanceAboutViewModel_540_0()/* ID: 540 */;
                    // Dependency
                    // ILoggingViewModel
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.ViewModels.Logging.LoggingViewModel
                    var v_article_2 = GetContainerInstanceLoggingViewModel_541_0()/* ID: 541 */;
                    // Initialize builder
                    var builder_0 = new global::DeepL.Views.About.AboutControlContext();
                    // Apply parameters and dependencies
                    // DeepL.Views.About.AboutControlContext CurrentTextsViewModel <= MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel
                    builder_0.CurrentTextsViewModel = (global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)v_article_0;
                    // DeepL.Views.About.AboutControlContext AboutViewModel <= DeepL.ViewModels.About.AboutViewModel
                    builder_0.AboutViewModel = (global::DeepL.ViewModels.About.IAboutViewModel)v_article_1;
                    // DeepL.Views.About.AboutControlContext LoggingViewModel <= DeepL.ViewModels.Logging.LoggingViewModel
                    builder_0.LoggingViewModel = (global::DeepL.ViewModels.Logging.ILoggingViewModel)v_article_2;
                    // Disposed (this)
                    if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.About.AboutControlContext\" instance anymore.");
                    // Reached only after the second disposed check passes. The stack of
                    // disposables from this build becomes one entry of _disposal_1_5. Because this
                    // happens before the cache store, any instance visible in the cache has
                    // already been recorded there.
                    this._disposal_1_5.Push(localDisposal_0);

                    // Other resolvers in this class append to transientScopeDisposal_1_23 as well,
                    // so every append happens only while holding the shared
                    // transientScopeDisposalLock_1_24.
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        this.transientScopeDisposal_1_23.AddRange(localInstances_0);
                    }
                    finally
                    {
                        // The release sits in a finally so that a throwing AddRange cannot leave
                        // the shared disposal lock held. A held lock would stall every later
                        // resolver at its own Wait on this semaphore.
                        this.transientScopeDisposalLock_1_24.Release();
                    }

                    // The cache store is the last step of a successful build. Until it runs, both
                    // IfCreated checks see default, and concurrent callers queue on the semaphore
                    // instead of getting a half-built object.
                    this._containerInstanceFieldAboutControlContext_1_434 = builder_0;
                }
                catch (global::System.Exception exception)
                {
                    // Any exception raised after the counter increment ends up here, including the
                    // second ObjectDisposedException. DisposeExceptionHandlingSyncOnly_0_19
                    // receives the container, the exception and both local collections, and the
                    // exception it returns is thrown. The cache field is never set on this path.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal_0, localInstances_0);
                }
                finally
                {
                    // Decrement resolution counter, to detect resolution state
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs after every build attempt, whether it succeeded or failed, and always
                    // after the decrement. It passes _disposed_1_0 and the counter by reference,
                    // with releaseDisposeAsync_1_22, so the utility works with the counter value
                    // that follows this resolution.
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the local copy, which is the semaphore actually waited on. When that
                // copy is null, nothing was acquired and nothing is released. An early return from
                // the second IfCreated check also passes through here.
                containerInstanceLock_1_435?.Release();
            }
            // Reached only when the try above finished without returning or throwing, which means
            // the instance field was just assigned. Early returns and failed builds leave the lock
            // in place. Threads already waiting keep their own reference and are released
            // normally.
            _containerInstanceLock_1_435 = null;
            // Returns the instance this call stored, the same reference every later call gets from
            // the unlocked check.
            return _containerInstanceFieldAboutControlContext_1_434;
        }
        
        // DeepL.ViewModels.MainWindow.Titlebar.AccountBarViewModel, Singleton
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "AccessToModifiedClosure")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "LoopCanBeConvertedToQuery")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::DeepL.ViewModels.MainWindow.Titlebar.AccountBarViewModel _containerInstanceFieldAccountBarViewModel_1_436;
        /// <summary>
        /// Per-type lock for the AccountBarViewModel singleton. It follows the same rule as the
        /// other locks here: it is set to null once the view model has been stored.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAssignment")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_437 = new(1);
        /// <summary>
        /// Returns the shared AccountBarViewModel. Its ten constructor arguments are resolved in
        /// the order the constructor takes them: current user, user features, country state, texts,
        /// main window state, external sites, the main scheduler owner, login display, the event
        /// aggregator as IEventPublisher, and sign-up display.
        /// GetContainerInstanceCurrentTextsViewModel_40_0 is also called by the
        /// AboutControlContext, BurgerMenuContext and ImageTranslationControlContext resolvers.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuspiciousTypeConversion.Global")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantCast")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ConvertTypeCheckToNullCheck")]
        private global::DeepL.ViewModels.MainWindow.Titlebar.AccountBarViewModel GetContainerInstanceAccountBarViewModel_444_0()
        {
            // Stays empty in this method. It is handed to the transient-scope list on success or
            // to the failure handler otherwise.
            var localInstances_0 = new global::System.Collections.Generic.List<global::System.Object>();
            // Will hold the new AccountBarViewModel, which this resolver does push for disposal.
            // The view model therefore reaches _disposal_1_5 inside this stack.
            var localDisposal_0 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // IfCreated (this.ContainerInstances)
            if (this._containerInstanceFieldAccountBarViewModel_1_436 != default) return this._containerInstanceFieldAccountBarViewModel_1_436;
            // Lock (this.ContainerInstances)
            // ReSharper disable once ConditionIsAlwaysTrueOrFalseAccordingToNullableAPIContract
            var containerInstanceLock_1_437 = _containerInstanceLock_1_437;
            // Waits on the local copy for the same reason as in the AboutControlContext resolver.
            // A null copy means the view model was already stored.
            containerInstanceLock_1_437?.Wait();
            try
            {
                // IfCreated (this.ContainerInstances)
                if (this._containerInstanceFieldAccountBarViewModel_1_436 != default) return this._containerInstanceFieldAccountBarViewModel_1_436;
                // Disposed (this)
#pragma warning disable CS0162 // Unreachable code detected
                if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.Titlebar.AccountBarViewModel\" instance anymore.");
#pragma warning restore CS0162 // Unreachable code detected

                // Statements AccessField -> Self -> True -> Implementation
                try
                {
                    // Increment resolution counter
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Dependency
                    // CurrentUser
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Models.Oidc.CurrentUser
                    var v_article_3 = GetContainerInstanceCurrentUser_44_0()/* ID: 44 */;
                    // Dependency
                    // CurrentUserFeatures
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Models.Oidc.CurrentUserFeatures
                    var v_article_4 = GetContainerInstanceCurrentUserFeatures_64_0()/* ID: 64 */;
                    // Dependency
                    // CurrentProCountryState
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Models.Oidc.CurrentProCountryState
                    var v_article_5 = GetContainerInstanceCurrentProCountryState_226_0()/* ID: 226 */;
                    // Dependency
                    // CurrentTextsViewModel
                    //          <= Implementation: [DeepL.DI.dll]:MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel
                    var v_article_6 = GetContainerInstanceCurrentTextsViewModel_40_0()/* ID: 40 */;
                    // Dependency
                    // IMainWindowStateViewModel
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.ViewModels.MainWindow.MainWindowStateViewModel
                    var v_article_7 = GetContainerInstanceMainWindowStateViewModel_124_0()/* ID: 124 */;
                    // Dependency
                    // IDisplayExternalSites
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.ViewModels.Dialogs.DisplayExternalSites
                    var v_article_8 = GetContainerInstanceDisplayExternalSites_134_0()/* ID: 134 */;
                    // Dependency
                    // IHaveMainScheduler
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Views.Scheduling.DispatcherSchedulerOwner
                    var v_article_9 = GetContainerInstanceDispatcherSchedulerOwner_49_0()/* ID: 49 */;
                    // Dependency
                    // IDisplayOidcLogin
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Views.Oidc.DisplayOidcLogin
                    var v_article_10 = GetContainerInstanceDisplayOidcLogin_77_0()/* ID: 77 */;
                    // Dependency
                    // IEventPublisher
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Utilities.Events.EventAggregator
                    var v_article_11 = GetContainerInstanceEventAggregator_61_0()/* ID: 61 */;
                    // Dependency
                    // IDisplayOidcSignUp
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Views.Oidc.DisplayOidcSignUp
                    var v_article_12 = GetContainerInstanceDisplayOidcSignUp_231_0()/* ID: 231 */;
                    // Object construction
                    var v_article_13 = new global::DeepL.ViewModels.MainWindow.Titlebar.AccountBarViewModel(v_article_3, v_article_4, v_article_5, v_article_6, v_article_7, v_article_8, v_article_9, v_article_10, v_article_11, v_article_12);
                    // The view model is tracked immediately after construction and before the
                    // second disposed check. If that check throws, the failure handler still
                    // receives the view model through localDisposal_0.
                    localDisposal_0.Push(v_article_13);
                    // Extensions
                    // Disposed (this)
                    if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.Titlebar.AccountBarViewModel\" instance anymore.");
                    // The stack holding the view model joins _disposal_1_5 before the cache store,
                    // so the container has recorded it by the time any caller can obtain it.
                    this._disposal_1_5.Push(localDisposal_0);

                    // This is the same locked append as in every resolver here. For this type
                    // localInstances_0 is empty, so the list is left unchanged.
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        this.transientScopeDisposal_1_23.AddRange(localInstances_0);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }

                    // Stored only after registration. A failure earlier in the build leaves the
                    // field default, and the next call constructs a fresh view model.
                    this._containerInstanceFieldAccountBarViewModel_1_436 = v_article_13;
                }
                catch (global::System.Exception exception)
                {
                    // If the view model was already constructed, it is in localDisposal_0 and
                    // reaches DisposeExceptionHandlingSyncOnly_0_19 together with the exception.
                    // The exception that utility returns is what the caller sees.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal_0, localInstances_0);
                }
                finally
                {
                    // Decrement resolution counter, to detect resolution state
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs on success and failure alike, directly after the counter drops back.
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the semaphore this thread waited on, if it found one.
                containerInstanceLock_1_437?.Release();
            }
            // The view model now exists, so later callers skip the lock.
            _containerInstanceLock_1_437 = null;
            return _containerInstanceFieldAccountBarViewModel_1_436;
        }
        
        // DeepL.ViewModels.Notifications.NotificationsViewModel, Singleton
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "AccessToModifiedClosure")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "LoopCanBeConvertedToQuery")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::DeepL.ViewModels.Notifications.NotificationsViewModel _containerInstanceFieldNotificationsViewModel_1_438;
        /// <summary>
        /// Lock for the NotificationsViewModel singleton, nulled after the first successful build.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAssignment")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_439 = new(1);
        /// <summary>
        /// Returns the shared NotificationsViewModel, built from the result of
        /// GetContainerInstanceEventAggregator_61_0 typed as IEventAggregator. The
        /// AccountBarViewModel and the image translation promotion banner get that same resolver's
        /// result as IEventPublisher.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuspiciousTypeConversion.Global")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantCast")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ConvertTypeCheckToNullCheck")]
        private global::DeepL.ViewModels.Notifications.NotificationsViewModel GetContainerInstanceNotificationsViewModel_445_0()
        {
            // Empty here. Passed on with the rest of the build state.
            var localInstances_0 = new global::System.Collections.Generic.List<global::System.Object>();
            // Will hold the new NotificationsViewModel, the one object this resolver tracks for
            // disposal.
            var localDisposal_0 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // IfCreated (this.ContainerInstances)
            if (this._containerInstanceFieldNotificationsViewModel_1_438 != default) return this._containerInstanceFieldNotificationsViewModel_1_438;
            // Lock (this.ContainerInstances)
            // ReSharper disable once ConditionIsAlwaysTrueOrFalseAccordingToNullableAPIContract
            var containerInstanceLock_1_439 = _containerInstanceLock_1_439;
            // A null local means the view model was stored before this call read the lock.
            containerInstanceLock_1_439?.Wait();
            try
            {
                // IfCreated (this.ContainerInstances)
                if (this._containerInstanceFieldNotificationsViewModel_1_438 != default) return this._containerInstanceFieldNotificationsViewModel_1_438;
                // Disposed (this)
#pragma warning disable CS0162 // Unreachable code detected
                if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Notifications.NotificationsViewModel\" instance anymore.");
#pragma warning restore CS0162 // Unreachable code detected

                // Statements AccessField -> Self -> True -> Implementation
                try
                {
                    // Increment resolution counter
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Dependency
                    // IEventAggregator
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Utilities.Events.EventAggregator
                    var v_article_14 = GetContainerInstanceEventAggregator_61_0()/* ID: 61 */;
                    // Object construction
                    var v_article_15 = new global::DeepL.ViewModels.Notifications.NotificationsViewModel(v_article_14);
                    // Tracked right after construction, so a later failure in this build still
                    // hands it to the failure handler rather than dropping it.
                    localDisposal_0.Push(v_article_15);
                    // Extensions
                    // Disposed (this)
                    if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Notifications.NotificationsViewModel\" instance anymore.");
                    // Records the stack containing the view model in _disposal_1_5 before the
                    // cache store.
                    this._disposal_1_5.Push(localDisposal_0);

                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // Appends the empty local list under the shared disposal lock.
                        this.transientScopeDisposal_1_23.AddRange(localInstances_0);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }

                    // Publishing the instance is the final step. Until it runs, callers waiting on
                    // the semaphore rebuild if this build failed.
                    this._containerInstanceFieldNotificationsViewModel_1_438 = v_article_15;
                }
                catch (global::System.Exception exception)
                {
                    // The exception returned by DisposeExceptionHandlingSyncOnly_0_19 replaces the
                    // original one on the way out.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal_0, localInstances_0);
                }
                finally
                {
                    // Decrement resolution counter, to detect resolution state
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Hands the updated counter and the disposed flag to the DIE utility after
                    // every attempt.
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_439?.Release();
            }
            // Only a completed build reaches this point, so it is safe to drop the lock for all
            // later calls.
            _containerInstanceLock_1_439 = null;
            return _containerInstanceFieldNotificationsViewModel_1_438;
        }
        
        // DeepL.Views.MainWindow.Titlebar.BurgerMenuContext, Singleton
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "AccessToModifiedClosure")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "LoopCanBeConvertedToQuery")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::DeepL.Views.MainWindow.Titlebar.BurgerMenuContext _containerInstanceFieldBurgerMenuContext_1_440;
        /// <summary>
        /// Lock for the BurgerMenuContext singleton, nulled after the context is stored.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAssignment")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_441 = new(1);
        /// <summary>
        /// Returns the shared BurgerMenuContext, built through its constructor from the texts view
        /// model and the IBurgerMenuViewModel implementation. The context itself is not pushed into
        /// localDisposal_0, so the stack recorded in _disposal_1_5 is empty for this type.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuspiciousTypeConversion.Global")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantCast")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ConvertTypeCheckToNullCheck")]
        private global::DeepL.Views.MainWindow.Titlebar.BurgerMenuContext GetContainerInstanceBurgerMenuContext_446_0()
        {
            // Stays empty. Only moved to the transient-scope list or to the failure handler.
            var localInstances_0 = new global::System.Collections.Generic.List<global::System.Object>();
            // Stays empty as well, because nothing built here is pushed for disposal.
            var localDisposal_0 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // IfCreated (this.ContainerInstances)
            if (this._containerInstanceFieldBurgerMenuContext_1_440 != default) return this._containerInstanceFieldBurgerMenuContext_1_440;
            // Lock (this.ContainerInstances)
            // ReSharper disable once ConditionIsAlwaysTrueOrFalseAccordingToNullableAPIContract
            var containerInstanceLock_1_441 = _containerInstanceLock_1_441;
            // Waits on the copied reference so that the matching Release targets the same
            // semaphore.
            containerInstanceLock_1_441?.Wait();
            try
            {
                // IfCreated (this.ContainerInstances)
                if (this._containerInstanceFieldBurgerMenuContext_1_440 != default) return this._containerInstanceFieldBurgerMenuContext_1_440;
                // Disposed (this)
#pragma warning disable CS0162 // Unreachable code detected
                if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MainWindow.Titlebar.BurgerMenuContext\" instance anymore.");
#pragma warning restore CS0162 // Unreachable code detected

                // Statements AccessField -> Self -> True -> Implementation
                try
                {
                    // Increment resolution counter
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Dependency
                    // CurrentTextsViewModel
                    //          <= Implementation: [DeepL.DI.dll]:MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel
                    var v_article_16 = GetContainerInstanceCurrentTextsViewModel_40_0()/* ID: 40 */;
                    // Dependency
                    // IBurgerMenuViewModel
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.ViewModels.MainWindow.Titlebar.BurgerMenuViewModel
                    var v_article_17 = GetContainerInstanceBurgerMenuViewModel_544_0()/* ID: 544 */;
                    // Object construction
                    var v_article_18 = new global::DeepL.Views.MainWindow.Titlebar.BurgerMenuContext(v_article_16, v_article_17);
                    // Extensions
                    // Disposed (this)
                    if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MainWindow.Titlebar.BurgerMenuContext\" instance anymore.");
                    // An empty stack is still recorded, just as for the other context types.
                    this._disposal_1_5.Push(localDisposal_0);

                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // Shared disposal list, appended only while holding
                        // transientScopeDisposalLock_1_24.
                        this.transientScopeDisposal_1_23.AddRange(localInstances_0);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }

                    // Set last. A failure in either dependency resolver leaves it default, so the
                    // next call retries both.
                    this._containerInstanceFieldBurgerMenuContext_1_440 = v_article_18;
                }
                catch (global::System.Exception exception)
                {
                    // Failures from the two dependency resolvers or from the constructor end here
                    // and are rethrown as the exception the utility returns.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal_0, localInstances_0);
                }
                finally
                {
                    // Decrement resolution counter, to detect resolution state
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Called after the decrement on every path out of the inner try.
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_441?.Release();
            }
            // Drops the lock only after a completed build.
            _containerInstanceLock_1_441 = null;
            return _containerInstanceFieldBurgerMenuContext_1_440;
        }
        
        // DeepL.Views.ImageTranslation.ImageTranslationControlContext, Singleton
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "AccessToModifiedClosure")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "LoopCanBeConvertedToQuery")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::DeepL.Views.ImageTranslation.ImageTranslationControlContext _containerInstanceFieldImageTranslationControlContext_1_442;
        /// <summary>
        /// Lock for the ImageTranslationControlContext singleton, nulled once the context is
        /// stored.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAssignment")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_443 = new(1);
        /// <summary>
        /// Returns the shared ImageTranslationControlContext. Besides calling other resolvers, it
        /// builds two objects on the spot instead of fetching them from a cache field: a
        /// DialogConfigurationConfigurationHandling over the options repository and an
        /// ImageTranslationPromotionBannerViewModel. The texts view model resolved first goes to
        /// both the banner and the context. The ImageTranslationViewModel, the promotion banner and
        /// the pro-user banner complete the context's four constructor arguments, in that order
        /// after the texts.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuspiciousTypeConversion.Global")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantCast")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ConvertTypeCheckToNullCheck")]
        private global::DeepL.Views.ImageTranslation.ImageTranslationControlContext GetContainerInstanceImageTranslationControlContext_450_0()
        {
            // Empty for this type. Passed on at the end of the build.
            var localInstances_0 = new global::System.Collections.Generic.List<global::System.Object>();
            // Will hold the promotion banner, the only object this resolver pushes for disposal.
            var localDisposal_0 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // IfCreated (this.ContainerInstances)
            if (this._containerInstanceFieldImageTranslationControlContext_1_442 != default) return this._containerInstanceFieldImageTranslationControlContext_1_442;
            // Lock (this.ContainerInstances)
            // ReSharper disable once ConditionIsAlwaysTrueOrFalseAccordingToNullableAPIContract
            var containerInstanceLock_1_443 = _containerInstanceLock_1_443;
            // A null copy means another thread already finished this build and cleared the lock.
            containerInstanceLock_1_443?.Wait();
            try
            {
                // IfCreated (this.ContainerInstances)
                if (this._containerInstanceFieldImageTranslationControlContext_1_442 != default) return this._containerInstanceFieldImageTranslationControlContext_1_442;
                // Disposed (this)
#pragma warning disable CS0162 // Unreachable code detected
                if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.ImageTranslation.ImageTranslationControlContext\" instance anymore.");
#pragma warning restore CS0162 // Unreachable code detected

                // Statements AccessField -> Self -> True -> Implementation
                try
                {
                    // Increment resolution counter
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Dependency
                    // CurrentTextsViewModel
                    //          <= Implementation: [DeepL.DI.dll]:MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel
                    var v_article_19 = GetContainerInstanceCurrentTextsViewModel_40_0()/* ID: 40 */;
                    // Dependency
                    // IImageTranslationViewModel
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.ViewModels.ImageTranslation.ImageTranslationViewModel
                    var v_article_20 = GetContainerInstanceImageTranslationViewModel_545_0()/* ID: 545 */;
                    // Dependency
                    // CurrentUserFeatures
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Models.Oidc.CurrentUserFeatures
                    var v_article_21 = GetContainerInstanceCurrentUserFeatures_64_0()/* ID: 64 */;
                    // Dependency
                    // CurrentIdentity
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Models.Oidc.CurrentIdentity
                    var v_article_22 = GetContainerInstanceCurrentIdentity_76_0()/* ID: 76 */;
                    // Dependency
                    // IHaveMainScheduler
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Views.Scheduling.DispatcherSchedulerOwner
                    var v_article_23 = GetContainerInstanceDispatcherSchedulerOwner_49_0()/* ID: 49 */;
                    // Dependency
                    // IDialogConfigurationHandling
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling
                    // Implementation Dependency
                    // IRepository<>
                    var localInstance_6_0 = GetContainerInstanceOptionsRepository_107_0()/* ID: 107 */;
                    // The repository resolver's result is cast to IRepository<Options>, the type
                    // the handler's constructor takes; an object of another type throws
                    // InvalidCastException and the build fails through the catch. The handler is
                    // built here, goes only to the promotion banner and is not tracked for
                    // disposal.
                    var v_article_24 = new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling((global::DeepL.Persistence.IRepository<global::DeepL.Persistence.Option.Entities.Options>)localInstance_6_0);
                    // Dependency
                    // IDisplayExternalSites
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.ViewModels.Dialogs.DisplayExternalSites
                    var v_article_25 = GetContainerInstanceDisplayExternalSites_134_0()/* ID: 134 */;
                    // Dependency
                    // IDateTimeOffsetSource
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Utilities.DateTimeOffsetSource
                    var v_article_26 = GetContainerInstanceDateTimeOffsetSource_114_0()/* ID: 114 */;
                    // Dependency
                    // IEventPublisher
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.Utilities.Events.EventAggregator
                    var v_article_27 = GetContainerInstanceEventAggregator_61_0()/* ID: 61 */;
                    // Object construction
                    var v_article_28 = new global::DeepL.ViewModels.ImageTranslation.Banners.ImageTranslationPromotionBannerViewModel(v_article_19, v_article_21, v_article_22, v_article_23, v_article_24, v_article_25, v_article_26, v_article_27);
                    // The banner is pushed right after construction. If resolving the pro-user
                    // banner or the second disposed check then throws, the failure handler
                    // receives it.
                    localDisposal_0.Push(v_article_28);
                    // Dependency
                    // ImageTranslationProUserBannerViewModel
                    //          <= Implementation: [DeepL.DI.dll]:DeepL.ViewModels.ImageTranslation.Banners.ImageTranslationProUserBannerViewModel
                    var v_article_29 = GetContainerInstanceImageTranslationProUserBannerViewModel_546_0()/* ID: 546 */;
                    // Object construction
                    var v_article_30 = new global::DeepL.Views.ImageTranslation.ImageTranslationControlContext(v_article_19, v_article_20, v_article_28, v_article_29);
                    // Extensions
                    // Disposed (this)
                    if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.ImageTranslation.ImageTranslationControlContext\" instance anymore.");
                    // Records the stack holding the promotion banner in _disposal_1_5 before the
                    // context becomes visible in the cache.
                    this._disposal_1_5.Push(localDisposal_0);

                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // Appends the empty local list under the shared disposal lock.
                        this.transientScopeDisposal_1_23.AddRange(localInstances_0);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }

                    // Stored last, after registration. A failed build leaves the field default, so
                    // a retry creates a new handler and a new promotion banner.
                    this._containerInstanceFieldImageTranslationControlContext_1_442 = v_article_30;
                }
                catch (global::System.Exception exception)
                {
                    // The exception from any step, including the cast above, is routed through
                    // DisposeExceptionHandlingSyncOnly_0_19 together with the banner if it was
                    // already pushed.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal_0, localInstances_0);
                }
                finally
                {
                    // Decrement resolution counter, to detect resolution state
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs after every attempt, directly after the counter decrement.
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_443?.Release();
            }
            // Only a completed build gets here, so the lock is no longer needed.
            _containerInstanceLock_1_443 = null;
            return _containerInstanceFieldImageTranslationControlContext_1_442;
        }
        
        // DeepL.Models.Oidc.OidcScheme.OidcSchemeCallDelegation, Singleton
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "AccessToModifiedClosure")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "LoopCanBeConvertedToQuery")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::DeepL.Models.Oidc.OidcScheme.OidcSchemeCallDelegation _containerInstanceFieldOidcSchemeCallDelegation_1_444;
        /// <summary>
        /// Lock for the OidcSchemeCallDelegation singleton, nulled after the first successful
        /// build.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantAssignment")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
        private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_445 = new(1);
        /// <summary>
        /// Returns the shared OidcSchemeCallDelegation, created with its parameterless constructor
        /// and no dependencies. It still goes through the lock, both disposed checks, the counter
        /// and the disposal registration, with both local collections left empty.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SuspiciousTypeConversion.Global")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantCast")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ConvertTypeCheckToNullCheck")]
        private global::DeepL.Models.Oidc.OidcScheme.OidcSchemeCallDelegation GetContainerInstanceOidcSchemeCallDelegation_452_0()
        {
            // Empty, because this build resolves nothing.
            var localInstances_0 = new global::System.Collections.Generic.List<global::System.Object>();
            // Empty, because the delegation object is not pushed for disposal.
            var localDisposal_0 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
            // IfCreated (this.ContainerInstances)
            if (this._containerInstanceFieldOidcSchemeCallDelegation_1_444 != default) return this._containerInstanceFieldOidcSchemeCallDelegation_1_444;
            // Lock (this.ContainerInstances)
            // ReSharper disable once ConditionIsAlwaysTrueOrFalseAccordingToNullableAPIContract
            var containerInstanceLock_1_445 = _containerInstanceLock_1_445;
            // Serialises the first creation, so concurrent first callers all receive the same
            // delegation object.
            containerInstanceLock_1_445?.Wait();
            try
            {
                // IfCreated (this.ContainerInstances)
                if (this._containerInstanceFieldOidcSchemeCallDelegation_1_444 != default) return this._containerInstanceFieldOidcSchemeCallDelegation_1_444;
                // Disposed (this)
#pragma warning disable CS0162 // Unreachable code detected
                if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.OidcScheme.OidcSchemeCallDelegation\" instance anymore.");
#pragma warning restore CS0162 // Unreachable code detected

                // Statements AccessField -> Self -> True -> Implementation
                try
                {
                    // Increment resolution counter
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);

                    // Object construction
                    var v_article_31 = new global::DeepL.Models.Oidc.OidcScheme.OidcSchemeCallDelegation();
                    // Extensions
                    // Disposed (this)
                    if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.OidcScheme.OidcSchemeCallDelegation\" instance anymore.");
                    // Records an empty stack in _disposal_1_5.
                    this._disposal_1_5.Push(localDisposal_0);

                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // Appends the empty local list under the shared disposal lock.
                        this.transientScopeDisposal_1_23.AddRange(localInstances_0);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }

                    // Becomes visible to the unlocked check only at this point.
                    this._containerInstanceFieldOidcSchemeCallDelegation_1_444 = v_article_31;
                }
                catch (global::System.Exception exception)
                {
                    // Only the second disposed check or a throwing constructor leads here. The
                    // exception the utility returns is what gets thrown.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal_0, localInstances_0);
                }
                finally
                {
                    // Decrement resolution counter, to detect resolution state
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Called after every attempt with the decremented counter.
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_445?.Release();
            }
            // The delegation object now exists, so later calls skip the semaphore.
            _containerInstanceLock_1_445 = null;
            // Every call after the first receives this same reference.
            return _containerInstanceFieldOidcSchemeCallDelegation_1_444;
        }
    }
}
