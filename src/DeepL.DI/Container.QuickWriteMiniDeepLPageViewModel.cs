/*
 * Builds and caches, once per transient scope, the quick-write and quick-translate page view
 * models of the mini window. Each getter checks a cached field, takes a per-instance lock, checks
 * again, refuses to work once the scope is disposed, then gathers constructor dependencies from
 * the outer container and from other getters of this scope. The new instance is pushed onto the
 * scope's disposal stack before it is cached. On failure, the instances built so far go to the
 * dispose utility, and the exception it returns is thrown. The two quick-translate getters share
 * one cache field and one lock, so whichever runs first fixes the instance for the scope.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using MrMeeseeks.DIE;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using DeepL.Models.App;
using DeepL.Models.B2B;
using DeepL.Models.Cryptography;
using DeepL.Models.DocTrans;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics;
using DeepL.Models.Shortcuts;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Configuration;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Oidc;
using System.Text.Json;
using DeepL.Models.Theming;
using DeepL.Models.Write;
using DeepL.Persistence;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option.Entities;
using DeepL.Persistence.Option;
using DeepL.Persistence.TranslationHistory;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.ViewModels.MiniDeepL.QuickTranslate;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Copy;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Diff;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Replace;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;
using DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;
using DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb;
using DeepL.ViewModels.MiniDeepL.QuickWrite;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.OnboardingWizard;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Statistics;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Translator;
using DeepL.Views.Assistant;
using DeepL.Views.B2B;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.ContextualPopup;
using DeepL.Views.Dialogs;
using DeepL.Views;
using DeepL.Views.TranslationHistory;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Security;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.WindowsToast;
using DeepL.Views.Installer;
using DeepL.Views.Localization;
using DeepL.Views.MainWindow;
using DeepL.Views.Preferences;
using DeepL.Views.SleepMode;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using DeepL.Models.Browser;
using DeepL.ViewModels.ContextualPopup;
using DeepL.NativeApps.Windows.Texts;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        partial class DIE_DefaultTransientScope
        {
            /// <summary>
            /// Returns the scope's single quick-write page view model. On the first call it builds
            /// the model, passing iMiniDeepLViewModel_822_0 both to the constructor, as the second
            /// argument, and to every scope getter that needs it, so nested objects share the same
            /// mini view model. Once the field is set, later calls return it without locking, and
            /// their argument is not used.
            /// </summary>
            private QuickWriteMiniDeepLPageViewModel GetScopeInstanceQuickWriteMiniDeepLPageViewModel_822_1(IMiniDeepLViewModel iMiniDeepLViewModel_822_0)
            {
                // createdDisposables collects instances built during this call so that the catch
                // block can hand them over if a later step throws. disposables is forwarded to the
                // container's transient-scope list at the end.
                var disposables_822_0 = new List<object>();
                var createdDisposables_822_0 = new ConcurrentStack<object>();
                // Fast path: after the first successful build, the cached field is returned
                // without touching the lock.
                if (_scopeInstanceFieldQuickWriteMiniDeepLPageViewModel_214_59 != null) return _scopeInstanceFieldQuickWriteMiniDeepLPageViewModel_214_59;
                // The lock field is copied to a local because it is set to null after the first
                // successful build. A caller that read it before then still releases the same
                // semaphore it waited on, and a null local means no waiting is needed.
                var scopeInstanceLock_214_60 = _scopeInstanceLock_214_60;
                scopeInstanceLock_214_60?.Wait();
                try
                {
                    // Second check under the lock. A caller that waited while another thread built
                    // the instance returns that one instead of building a second, and the outer
                    // finally still releases the lock.
                    if (_scopeInstanceFieldQuickWriteMiniDeepLPageViewModel_214_59 != null) return _scopeInstanceFieldQuickWriteMiniDeepLPageViewModel_214_59;
                    // This throw sits outside the inner try, so an early refusal skips both the
                    // dispose handler and the resolution counter; only the lock is released.
                    if (Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container." + nameof(DIE_DefaultTransientScope), $"[DIE] This scope \"DeepL.DI.Container.{nameof(DIE_DefaultTransientScope)}\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.QuickWriteMiniDeepLPageViewModel\" instance anymore.");

                    try
                    {
                        // Marks a resolution as in progress. The finally below decrements the
                        // counter on both success and failure, so increments and decrements always
                        // pair up.
                        Interlocked.Increment(ref resolutionCounter_214_6);

                        // Dependencies come from two places: getters on Container_214_8, and this
                        // scope's own getters, which all receive the same mini view model.
                        var dIE_Local81 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        var dIE_Local82 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                        var dIE_Local83 = GetScopeInstanceRewriteService_842_1(iMiniDeepLViewModel_822_0);
                        var dIE_Local84 = GetScopeInstanceQuickWriteErrorViewModel_843_1(iMiniDeepLViewModel_822_0);
                        var dIE_Local85 = GetScopeInstanceWriteStyleSelectionViewModel_844_1(iMiniDeepLViewModel_822_0);
                        var dIE_Local86 = GetScopeInstanceQuickWriteCopyViewModel_845_1(iMiniDeepLViewModel_822_0);
                        var dIE_Local87 = GetScopeInstanceQuickWriteReplaceViewModel_846_1(iMiniDeepLViewModel_822_0);
                        var dIE_Local88 = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                        var dIE_Local89 = GetScopeInstanceEditInDeepLCommandViewModel_847_1(iMiniDeepLViewModel_822_0);
                        // A new DialogConfigurationConfigurationHandling is built around the
                        // options repository on each build rather than fetched from a cache.
                        var dIE_Local91 = new DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(Container_214_8.GetContainerInstanceOptionsRepository_107_0());
                        var dIE_Local92 = Container_214_8.GetContainerInstanceWriteDiffer_848_1(iMiniDeepLViewModel_822_0);
                        var dIE_Local93 = Container_214_8.GetContainerInstanceQuickWriteStatisticSender_849_1(iMiniDeepLViewModel_822_0);
                        var dIE_Local94 = Container_214_8.GetContainerInstanceCurrentUser_44_0();
                        var dIE_Local95 = Container_214_8.GetContainerInstanceFeatureUsageHistory_68_0();
                        var dIE_Local96 = Container_214_8.GetContainerInstanceCulturesViewModel_630_0();
                        // The argument order must match the constructor. Here the mini view model
                        // goes second, between the texts view model and the dispatcher scheduler
                        // owner.
                        var @return = new QuickWriteMiniDeepLPageViewModel(dIE_Local81, iMiniDeepLViewModel_822_0, dIE_Local82, dIE_Local83, dIE_Local84, dIE_Local85, dIE_Local86, dIE_Local87, dIE_Local88, dIE_Local89, dIE_Local91, dIE_Local92, dIE_Local93, dIE_Local94, dIE_Local95, dIE_Local96);
                        // Pushed before the second disposal check. If the scope was disposed in
                        // the meantime, the catch then receives this new instance instead of
                        // losing track of it.
                        createdDisposables_822_0.Push(@return);
                        // Disposal can start while dependencies are being resolved, so the check
                        // is repeated. This throw is inside the inner try, so it goes through the
                        // catch together with the instance just built.
                        if (Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container." + nameof(DIE_DefaultTransientScope), $"[DIE] This scope \"DeepL.DI.Container.{nameof(DIE_DefaultTransientScope)}\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.QuickWriteMiniDeepLPageViewModel\" instance anymore.");
                        // Records this call's created instances on the scope's disposal stack.
                        _disposal_214_5.Push(createdDisposables_822_0);
                        // The container's transient-scope list is shared, so it is changed only
                        // while holding the container's lock. The finally releases that lock even
                        // if AddRange throws.
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(disposables_822_0);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }

                        // The field is assigned only after every registration step has succeeded.
                        // Any earlier throw leaves it null, so a later call builds again.
                        _scopeInstanceFieldQuickWriteMiniDeepLPageViewModel_214_59 = @return;
                    }
                    catch (global::System.Exception ex_938_3)
                    {
                        // Any failure during the build is passed, along with the instances created
                        // so far, to DisposeExceptionHandlingSyncOnly_0_19. The exception that
                        // method returns is thrown in place of the original.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex_938_3, createdDisposables_822_0, disposables_822_0);
                    }
                    finally
                    {
                        // Runs on success and failure alike. ReleaseDisposeAsync_0_21 then
                        // receives the disposed flag, the already decremented counter and
                        // releaseDisposeAsync_214_7.
                        Interlocked.Decrement(ref resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    // Released only when this caller actually waited; a null local skips both the
                    // wait and the release.
                    scopeInstanceLock_214_60?.Release();
                }

                // Reached only after a successful build in this call, because early returns and
                // throws leave the method first. Dropping the lock is harmless since later callers
                // return at the fast path, while a failed build keeps the lock for the next
                // attempt.
                _scopeInstanceLock_214_60 = null;
                return _scopeInstanceFieldQuickWriteMiniDeepLPageViewModel_214_59;
            }

            /// <summary>
            /// Builds the quick-translate page view model from a supplied mini view model, which
            /// becomes the eighth constructor argument and also feeds the translation view model,
            /// logger and tracker factory getters. It shares its cache field and lock with the
            /// parameterless variant, so if that variant ran first, this call returns the existing
            /// instance and ignores iMiniDeepLViewModel_833_0.
            /// </summary>
            private QuickTranslateMiniDeepLPageViewModel GetScopeInstanceQuickTranslateMiniDeepLPageViewModel_833_1(IMiniDeepLViewModel iMiniDeepLViewModel_833_0)
            {
                // Same bookkeeping as the quick-write getter: one collection for the catch handler
                // and one list for the container's disposal list.
                var disposables_833_0 = new List<object>();
                var createdDisposables_833_0 = new ConcurrentStack<object>();
                // Also returns an instance built by the parameterless variant, because both
                // variants read this field.
                if (_scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61 != null) return _scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61;
                // Both quick-translate getters use the same lock field. A build in either variant
                // therefore blocks the other, and the first success nulls the lock for both.
                var scopeInstanceLock_214_62 = _scopeInstanceLock_214_62;
                scopeInstanceLock_214_62?.Wait();
                try
                {
                    // Rechecked under the lock, so two concurrent callers, even when they come
                    // through different variants, end up with one instance.
                    if (_scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61 != null) return _scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61;
                    // Refused before any dependency is resolved. This throw bypasses the catch and
                    // the counter, and only the lock is released.
                    if (Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container." + nameof(DIE_DefaultTransientScope), $"[DIE] This scope \"DeepL.DI.Container.{nameof(DIE_DefaultTransientScope)}\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.QuickTranslateMiniDeepLPageViewModel\" instance anymore.");

                    try
                    {
                        Interlocked.Increment(ref resolutionCounter_214_6);

                        var dIE_Local201 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        var dIE_Local202 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                        var dIE_Local203 = Container_214_8.GetContainerInstanceManageMainWindow_51_0();
                        var dIE_Local204 = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                        var dIE_Local205 = Container_214_8.GetContainerInstanceCurrentUser_44_0();
                        var dIE_Local206 = Container_214_8.GetContainerInstanceDisplayExternalSites_134_0();
                        var dIE_Local207 = Container_214_8.GetContainerInstanceDisplayOidcLogin_77_0();
                        // The supplied mini view model is threaded into the translation view model
                        // here and into the logger and tracker factory below, so all three refer
                        // to the same window model as the page.
                        var dIE_Local208 = GetScopeInstanceQuickTranslateTranslationViewModel_835_1(iMiniDeepLViewModel_833_0);
                        var dIE_Local209 = new DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(Container_214_8.GetContainerInstanceOptionsRepository_107_0());
                        var dIE_Local210 = GetScopeInstanceMiniDeepLLogger_861_1(iMiniDeepLViewModel_833_0);
                        var dIE_Local211 = GetScopeInstanceQuickTranslateTrackerFactory_862_1(iMiniDeepLViewModel_833_0);
                        var dIE_Local212 = Container_214_8.GetContainerInstanceDisplayOidcSignUp_231_0();
                        // Thirteen constructor arguments. The mini view model sits eighth, after
                        // the OIDC login display, so a change to the constructor signature must
                        // keep this order.
                        var @return = new QuickTranslateMiniDeepLPageViewModel(dIE_Local201, dIE_Local202, dIE_Local203, dIE_Local204, dIE_Local205, dIE_Local206, dIE_Local207, iMiniDeepLViewModel_833_0, dIE_Local208, dIE_Local209, dIE_Local210, dIE_Local211, dIE_Local212);
                        // Pushed before the second disposal check so that a disposal racing with
                        // the build still hands this instance to the catch.
                        createdDisposables_833_0.Push(@return);
                        // Inside the inner try, so a disposal detected after construction routes
                        // the new instance through the dispose handler.
                        if (Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container." + nameof(DIE_DefaultTransientScope), $"[DIE] This scope \"DeepL.DI.Container.{nameof(DIE_DefaultTransientScope)}\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.QuickTranslateMiniDeepLPageViewModel\" instance anymore.");
                        // Records this call's created instances on the scope's disposal stack.
                        _disposal_214_5.Push(createdDisposables_833_0);
                        // The container-wide list is shared between scopes, so it is guarded by
                        // the container's semaphore.
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(disposables_833_0);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }

                        // Set only after all registration steps have succeeded, which lets a
                        // failed attempt be retried.
                        _scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61 = @return;
                    }
                    catch (global::System.Exception ex_938_3)
                    {
                        // The error and everything built so far go to
                        // DisposeExceptionHandlingSyncOnly_0_19, and its returned exception is
                        // rethrown.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex_938_3, createdDisposables_833_0, disposables_833_0);
                    }
                    finally
                    {
                        // Balances the increment on every path out of the inner try before the
                        // release helper runs.
                        Interlocked.Decrement(ref resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    // Released only if this caller waited on it.
                    scopeInstanceLock_214_62?.Release();
                }

                // Reached only on a successful build. Nulling the shared lock also affects the
                // parameterless variant, which from then on returns at its fast path.
                _scopeInstanceLock_214_62 = null;
                return _scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61;
            }

            /// <summary>
            /// Parameterless variant. Instead of receiving the mini view model and related objects,
            /// it resolves the mini view model, translation view model, logger and tracker factory
            /// through this scope's parameterless getters. Because it shares the cache field with
            /// the other variant, a caller gets the same instance whichever getter built it.
            /// </summary>
            private QuickTranslateMiniDeepLPageViewModel GetScopeInstanceQuickTranslateMiniDeepLPageViewModel_913_0()
            {
                // Same per-call bookkeeping as the other getters, used by the catch and the
                // container-wide disposal list.
                var disposables_913_0 = new List<object>();
                var createdDisposables_913_0 = new ConcurrentStack<object>();
                // Returns an instance that either quick-translate variant may have built.
                if (_scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61 != null) return _scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61;
                var scopeInstanceLock_214_62 = _scopeInstanceLock_214_62;
                scopeInstanceLock_214_62?.Wait();
                try
                {
                    // The check is repeated under the shared quick-translate lock to avoid a
                    // second build when both variants race.
                    if (_scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61 != null) return _scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61;
                    // This early refusal is outside the inner try, so nothing is pushed or counted
                    // before it.
                    if (Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container." + nameof(DIE_DefaultTransientScope), $"[DIE] This scope \"DeepL.DI.Container.{nameof(DIE_DefaultTransientScope)}\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.QuickTranslateMiniDeepLPageViewModel\" instance anymore.");

                    try
                    {
                        // Counted so that the finally can report the in-progress resolution to
                        // ReleaseDisposeAsync_0_21.
                        Interlocked.Increment(ref resolutionCounter_214_6);

                        var dIE_Local657 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        var dIE_Local658 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                        var dIE_Local659 = Container_214_8.GetContainerInstanceManageMainWindow_51_0();
                        var dIE_Local660 = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                        var dIE_Local661 = Container_214_8.GetContainerInstanceCurrentUser_44_0();
                        var dIE_Local662 = Container_214_8.GetContainerInstanceDisplayExternalSites_134_0();
                        var dIE_Local663 = Container_214_8.GetContainerInstanceDisplayOidcLogin_77_0();
                        // Resolved within this scope rather than passed in. It takes the same
                        // eighth constructor slot as the argument in the other variant.
                        var dIE_Local664 = GetScopeInstanceMiniDeepLViewModel_914_0();
                        // Comes from the parameterless translation getter, so it is not tied to a
                        // caller-supplied mini view model.
                        var dIE_Local665 = GetScopeInstanceQuickTranslateTranslationViewModel_911_0();
                        // Built around the options repository on every build, as in the other
                        // getters.
                        var dIE_Local666 = new DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(Container_214_8.GetContainerInstanceOptionsRepository_107_0());
                        var dIE_Local667 = GetScopeInstanceMiniDeepLLogger_910_0();
                        var dIE_Local668 = GetScopeInstanceQuickTranslateTrackerFactory_917_0();
                        var dIE_Local669 = Container_214_8.GetContainerInstanceDisplayOidcSignUp_231_0();
                        // Same argument order as the other variant, with the scope-resolved mini
                        // view model in eighth position.
                        var @return = new QuickTranslateMiniDeepLPageViewModel(dIE_Local657, dIE_Local658, dIE_Local659, dIE_Local660, dIE_Local661, dIE_Local662, dIE_Local663, dIE_Local664, dIE_Local665, dIE_Local666, dIE_Local667, dIE_Local668, dIE_Local669);
                        // Pushed before the second disposal check so that the catch can hand the
                        // instance over if that check fails.
                        createdDisposables_913_0.Push(@return);
                        // Catches a disposal that started while dependencies were being resolved.
                        if (Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container." + nameof(DIE_DefaultTransientScope), $"[DIE] This scope \"DeepL.DI.Container.{nameof(DIE_DefaultTransientScope)}\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.QuickTranslateMiniDeepLPageViewModel\" instance anymore.");
                        // Records this call's created instances on the scope's disposal stack.
                        _disposal_214_5.Push(createdDisposables_913_0);
                        // Serialises updates to the container's shared transient-scope list.
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(disposables_913_0);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }

                        // The cache is filled last, so the other variant sees either nothing or a
                        // fully registered instance.
                        _scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61 = @return;
                    }
                    catch (global::System.Exception ex_938_3)
                    {
                        // Rethrows the exception returned by DisposeExceptionHandlingSyncOnly_0_19
                        // after passing it the instances built so far.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex_938_3, createdDisposables_913_0, disposables_913_0);
                    }
                    finally
                    {
                        // Runs on both success and failure, keeping the resolution count balanced
                        // before the release helper reads it.
                        Interlocked.Decrement(ref resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    // Released only when this caller actually waited.
                    scopeInstanceLock_214_62?.Release();
                }

                // Reached only on success, and clears the lock that both quick-translate variants
                // share.
                _scopeInstanceLock_214_62 = null;
                return _scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61;
            }

        }
    }
}
