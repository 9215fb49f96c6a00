/*
 * Builds three shortcut observers, a system notifications listener, an OIDC notifier and a trigger
 * that hides the assistant, each for the container. Every Create method gets most of its
 * dependencies from GetContainerInstance accessors and creates a few objects fresh for each call.
 * It passes them by position to the target constructor, then pushes the finished object onto the
 * caller's concurrent stack so it is disposed with the caller's other objects. The three observers
 * and the notifications listener also receive a Func that builds a new object on every call. Each
 * Func checks the container's disposed flag, keeps its resolution counter raised while it runs and
 * records what it created in the container's disposal collections.
 */
namespace DeepL.DI;

#nullable enable
sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, global::DeepL.DI.Container.ITransientScope_1_27
{
    /// <summary>
    /// Resolves a TranslatorShortcutObserver. Only three arguments are new for each call: the
    /// request factory, the HiddenMenuAvailable and the TranslatorShortcutUsageSpecification. The
    /// rest come from container-instance accessors, in the order of the constructor's parameters.
    /// </summary>
    private global::DeepL.ViewModels.MainWindow.TranslatorShortcutObserver CreateTranslatorShortcutObserver_14_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_14_0, global::System.Collections.Generic.List<object> list_14_1)
    {
        var current_texts_view_model_40_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
        var translator_shortcut_listener_56_0 = GetContainerInstanceTranslatorShortcutListener_56_0();
        // The factory does no work here; it runs only when the observer invokes it, and each call
        // resolves a separate ITextTransformationRequest for the given ShortcutText.
        var actual_request_58_1_first = new global::System.Func<global::DeepL.Models.Browser.ShortcutText, global::DeepL.Models.Browser.ITextTransformationRequest>((shortcutText_57_0) =>
        {
            // Per-call disposal collections. Whatever CreateITextTransformationRequest_89_3
            // registers lands here, so a failed call can pass exactly these objects to the cleanup
            // in the catch, and a successful one can hand them over to the container-level
            // collections.
            var concurrentStackInner = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            var listInner = new global::System.Collections.Generic.List<object>();
            // First guard: refuses to start once the container is disposed. It sits outside the
            // try, so the counter is not touched and no cleanup runs for this case.
            if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
            try
            {
                // Marks the call as in flight; the finally block lowers the counter again whether
                // creation succeeds or throws.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // shortcutText is passed through unchanged; the inner stack and list collect the
                // disposables created for this one request.
                var local_return = CreateITextTransformationRequest_89_3(shortcutText_57_0, concurrentStackInner, listInner);
                // Second guard: the container may have been disposed while the request was being
                // built. Because this throw is inside the try, control goes to the catch, so the
                // new objects are handed to the cleanup rather than registered with a container
                // that is already disposed.
                if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
                // On success, the whole inner stack becomes a single entry of the container's
                // disposal stack, tying the request's disposables to the container's lifetime.
                _disposal_1_5.Push(concurrentStackInner);
                // The transient-scope list is shared by every resolution. Wait and Release make
                // AddRange run one call at a time, and the finally releases the lock even if
                // AddRange throws.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(listInner);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return local_return;
            }
            catch (global::System.Exception e)
            {
                // The exception and both inner collections go to DisposeUtility, and whatever it
                // returns is thrown in place of the original, so the caller sees that result
                // rather than e directly.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStackInner, listInner);
            }
            finally
            {
                // The counter is lowered before ReleaseDisposeAsync_0_21 runs, so that call sees
                // the count without this resolution, together with the disposed flag.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        });
        var process_blacklist_handling_58_0 = GetContainerInstanceProcessBlacklistHandling_58_0();
        var oidc_busy_indicator_31_0 = GetContainerInstanceOidcBusyIndicator_31_0();
        var translation_history_view_model_59_0 = GetContainerInstanceTranslationHistoryViewModel_59_0();
        var text_translator_view_model_60_0 = GetContainerInstanceTextTranslatorViewModel_60_0();
        var manage_main_window_51_0 = GetContainerInstanceManageMainWindow_51_0();
        var event_aggregator_61_0 = GetContainerInstanceEventAggregator_61_0();
        var translation_request_handler_62_0 = GetContainerInstanceTranslationRequestHandler_62_0();
        var display_contextual_popup_63_0 = GetContainerInstanceDisplayContextualPopup_63_0();
        var current_user_features_64_0 = GetContainerInstanceCurrentUserFeatures_64_0();
        var main_window_activation_observer_52_0 = GetContainerInstanceMainWindowActivationObserver_52_0();
        var instance_preferences_handling_41_0 = GetContainerInstanceInstancePreferencesHandling_41_0();
        var logger_instance_34_0 = GetContainerInstanceLogger_34_0();
        var b_2_bfree_usage_allowed_specification_53_0 = GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0();
        var shortcut_preferences_handling_65_0 = GetContainerInstanceShortcutPreferencesHandling_65_0();
        // Built per observer from the app-specific paths instance instead of being fetched from
        // the container, so each observer gets its own HiddenMenuAvailable.
        var hidden_menu_available_86_1 = new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0());
        var developer_options_66_0 = GetContainerInstanceDeveloperOptions_66_0();
        var current_assistant_location_67_0 = GetContainerInstanceCurrentAssistantLocation_67_0();
        // Created fresh for each call, yet it shares the same CurrentUserFeatures and logger
        // instances that are also passed to the observer itself.
        var translator_shortcut_usage_specification_72_1 = new global::DeepL.ViewModels.MainWindow.TranslatorShortcutUsageSpecification(current_user_features_64_0, logger_instance_34_0);
        var feature_usage_history_68_0 = GetContainerInstanceFeatureUsageHistory_68_0();
        // The request factory is the third argument; a mismatch in this positional order against
        // the constructor's parameters would only compile if the swapped types happened to match.
        var concrete_return = new global::DeepL.ViewModels.MainWindow.TranslatorShortcutObserver(current_texts_view_model_40_0, translator_shortcut_listener_56_0, actual_request_58_1_first, process_blacklist_handling_58_0, oidc_busy_indicator_31_0, translation_history_view_model_59_0, text_translator_view_model_60_0, manage_main_window_51_0, event_aggregator_61_0, translation_request_handler_62_0, display_contextual_popup_63_0, current_user_features_64_0, main_window_activation_observer_52_0, instance_preferences_handling_41_0, logger_instance_34_0, b_2_bfree_usage_allowed_specification_53_0, shortcut_preferences_handling_65_0, hidden_menu_available_86_1, developer_options_66_0, current_assistant_location_67_0, translator_shortcut_usage_specification_72_1, feature_usage_history_68_0);
        // The push comes after the constructor returns, so a throwing constructor leaves nothing
        // on the caller's stack.
        concurrentStack_14_0.Push(concrete_return);
        return concrete_return;
    }

    /// <summary>
    /// Resolves a RewriteShortcutObserver. It follows the translator observer's pattern, but uses
    /// the rewrite listener and WriteViewModel instead of TextTranslatorViewModel and
    /// TranslationRequestHandler. Its request factory is built after the usage specification and
    /// passed near the end of the arguments.
    /// </summary>
    private global::DeepL.ViewModels.MainWindow.RewriteShortcutObserver CreateRewriteShortcutObserver_15_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_15_0, global::System.Collections.Generic.List<object> list_15_1)
    {
        var current_texts_view_model_40_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
        var rewrite_shortcut_listener_69_0 = GetContainerInstanceRewriteShortcutListener_69_0();
        var process_blacklist_handling_58_0 = GetContainerInstanceProcessBlacklistHandling_58_0();
        var oidc_busy_indicator_31_0 = GetContainerInstanceOidcBusyIndicator_31_0();
        var translation_history_view_model_59_0 = GetContainerInstanceTranslationHistoryViewModel_59_0();
        var manage_main_window_51_0 = GetContainerInstanceManageMainWindow_51_0();
        var event_aggregator_61_0 = GetContainerInstanceEventAggregator_61_0();
        var display_contextual_popup_63_0 = GetContainerInstanceDisplayContextualPopup_63_0();
        var current_user_features_64_0 = GetContainerInstanceCurrentUserFeatures_64_0();
        var main_window_activation_observer_52_0 = GetContainerInstanceMainWindowActivationObserver_52_0();
        var instance_preferences_handling_41_0 = GetContainerInstanceInstancePreferencesHandling_41_0();
        var logger_instance_34_0 = GetContainerInstanceLogger_34_0();
        var b_2_bfree_usage_allowed_specification_53_0 = GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0();
        var shortcut_preferences_handling_65_0 = GetContainerInstanceShortcutPreferencesHandling_65_0();
        var write_view_model_70_0 = GetContainerInstanceWriteViewModel_70_0();
        var hidden_menu_available_86_1 = new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0());
        var developer_options_66_0 = GetContainerInstanceDeveloperOptions_66_0();
        var current_assistant_location_67_0 = GetContainerInstanceCurrentAssistantLocation_67_0();
        var rewrite_shortcut_usage_specification_71_1 = new global::DeepL.ViewModels.MainWindow.RewriteShortcutUsageSpecification(current_user_features_64_0, logger_instance_34_0);
        // The same guarded resolution as the translator factory: a disposed check before and after
        // creation, the counter raised for the whole call, and the inner collections moved to
        // container disposal only on success.
        var actual_request_71_0_second = new global::System.Func<global::DeepL.Models.Browser.ShortcutText, global::DeepL.Models.Browser.ITextTransformationRequest>((shortcutText_71_0) =>
        {
            var concurrentStackInner = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            var listInner = new global::System.Collections.Generic.List<object>();
            if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                var local_return = CreateITextTransformationRequest_89_3(shortcutText_71_0, concurrentStackInner, listInner);
                // If the container was disposed during CreateITextTransformationRequest_89_3, this
                // throw sends the new request's disposables to the catch instead of _disposal_1_5.
                if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
                _disposal_1_5.Push(concurrentStackInner);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(listInner);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return local_return;
            }
            catch (global::System.Exception e)
            {
                // Any failure, including the disposed check just above, ends here with the inner
                // collections passed along.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStackInner, listInner);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        });
        var feature_usage_history_68_0 = GetContainerInstanceFeatureUsageHistory_68_0();
        var concrete_return = new global::DeepL.ViewModels.MainWindow.RewriteShortcutObserver(current_texts_view_model_40_0, rewrite_shortcut_listener_69_0, process_blacklist_handling_58_0, oidc_busy_indicator_31_0, translation_history_view_model_59_0, manage_main_window_51_0, event_aggregator_61_0, display_contextual_popup_63_0, current_user_features_64_0, main_window_activation_observer_52_0, instance_preferences_handling_41_0, logger_instance_34_0, b_2_bfree_usage_allowed_specification_53_0, shortcut_preferences_handling_65_0, write_view_model_70_0, hidden_menu_available_86_1, developer_options_66_0, current_assistant_location_67_0, rewrite_shortcut_usage_specification_71_1, actual_request_71_0_second, feature_usage_history_68_0);
        concurrentStack_15_0.Push(concrete_return);
        return concrete_return;
    }

    /// <summary>
    /// Resolves a DocTransShortcutObserver. It takes the translator shortcut listener rather than a
    /// listener of its own. Its usage specification comes from a container-instance accessor
    /// instead of being built per call. It needs fewer dependencies than the text observers: no
    /// current texts, user features or popup view models.
    /// </summary>
    private global::DeepL.ViewModels.MainWindow.DocTransShortcutObserver CreateDocTransShortcutObserver_16_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_16_0, global::System.Collections.Generic.List<object> list_16_1)
    {
        var translator_shortcut_listener_56_0 = GetContainerInstanceTranslatorShortcutListener_56_0();
        // Each call creates one ITextTransformationRequest for the given shortcut text, with the
        // same disposal bookkeeping as the other request factories in this container.
        var actual_request_72_0_fourth = new global::System.Func<global::DeepL.Models.Browser.ShortcutText, global::DeepL.Models.Browser.ITextTransformationRequest>((shortcutText_72_0) =>
        {
            var concurrentStackInner = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            var listInner = new global::System.Collections.Generic.List<object>();
            if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The request creator is the same one the translator and rewrite factories call,
                // so all three observers obtain requests the same way.
                var local_return = CreateITextTransformationRequest_89_3(shortcutText_72_0, concurrentStackInner, listInner);
                if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
                _disposal_1_5.Push(concurrentStackInner);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(listInner);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return local_return;
            }
            catch (global::System.Exception e)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStackInner, listInner);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        });
        var process_blacklist_handling_58_0 = GetContainerInstanceProcessBlacklistHandling_58_0();
        var oidc_busy_indicator_31_0 = GetContainerInstanceOidcBusyIndicator_31_0();
        var translation_history_view_model_59_0 = GetContainerInstanceTranslationHistoryViewModel_59_0();
        var manage_main_window_51_0 = GetContainerInstanceManageMainWindow_51_0();
        var event_aggregator_61_0 = GetContainerInstanceEventAggregator_61_0();
        var logger_instance_34_0 = GetContainerInstanceLogger_34_0();
        var b_2_bfree_usage_allowed_specification_53_0 = GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0();
        var shortcut_preferences_handling_65_0 = GetContainerInstanceShortcutPreferencesHandling_65_0();
        var doc_trans_shortcut_usage_specification_73_0 = GetContainerInstanceDocTransShortcutUsageSpecification_73_0();
        var feature_usage_history_68_0 = GetContainerInstanceFeatureUsageHistory_68_0();
        // Twelve arguments, the factory second after the listener; the observer is pushed for
        // disposal only once it exists.
        var concrete_return = new global::DeepL.ViewModels.MainWindow.DocTransShortcutObserver(translator_shortcut_listener_56_0, actual_request_72_0_fourth, process_blacklist_handling_58_0, oidc_busy_indicator_31_0, translation_history_view_model_59_0, manage_main_window_51_0, event_aggregator_61_0, logger_instance_34_0, b_2_bfree_usage_allowed_specification_53_0, shortcut_preferences_handling_65_0, doc_trans_shortcut_usage_specification_73_0, feature_usage_history_68_0);
        concurrentStack_16_0.Push(concrete_return);
        return concrete_return;
    }

    /// <summary>
    /// Resolves a SystemNotificationsListener. Its Func takes no argument and yields a new
    /// IWindowsToastBuilder on each call, so every invocation gets its own builder.
    /// </summary>
    private global::DeepL.ViewModels.Notifications.SystemNotificationsListener CreateSystemNotificationsListener_17_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_17_0, global::System.Collections.Generic.List<object> list_17_1)
    {
        var event_aggregator_61_0 = GetContainerInstanceEventAggregator_61_0();
        var dispatcher_scheduler_owner_49_0 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
        var windows_toast_activation_observer_74_0 = GetContainerInstanceWindowsToastActivationObserver_74_0();
        var toast_notification_75_2_third = new global::System.Func<global::DeepL.Utilities.WindowsToast.IWindowsToastBuilder>(() =>
        {
            // The list and stack are declared in the reverse order of the other factories; nothing
            // below depends on that order.
            var listInner = new global::System.Collections.Generic.List<object>();
            var concurrentStackInner = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // Checked before the counter is raised, so a call made after disposal throws without
            // touching resolutionCounter_1_21.
            if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.WindowsToast.IWindowsToastBuilder\" instance anymore.");
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // CreateIWindowsToastBuilder_90_2 receives only the inner collections, because the
                // builder needs no caller-supplied value.
                var local_return = CreateIWindowsToastBuilder_90_2(concurrentStackInner, listInner);
                // A disposal that happens during creation is caught here, and the builder's
                // disposables go to the catch instead of the container's collections.
                if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.WindowsToast.IWindowsToastBuilder\" instance anymore.");
                _disposal_1_5.Push(concurrentStackInner);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(listInner);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return local_return;
            }
            catch (global::System.Exception e)
            {
                // The same cleanup path as the request factories, so a failing toast builder is
                // handled exactly like a failing request.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStackInner, listInner);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // Runs on both success and failure, after the decrement, so
                // ReleaseDisposeAsync_0_21 always sees the updated count.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        });
        var logger_instance_34_0 = GetContainerInstanceLogger_34_0();
        var concrete_return = new global::DeepL.ViewModels.Notifications.SystemNotificationsListener(event_aggregator_61_0, dispatcher_scheduler_owner_49_0, windows_toast_activation_observer_74_0, toast_notification_75_2_third, logger_instance_34_0);
        concurrentStack_17_0.Push(concrete_return);
        return concrete_return;
    }

    /// <summary>
    /// Resolves an OidcNotifier. It has no factory and creates nothing fresh: all five dependencies
    /// come from container-instance accessors, and only the push onto the caller's stack belongs to
    /// this resolution.
    /// </summary>
    private global::DeepL.ViewModels.Oidc.OidcNotifier CreateOidcNotifier_18_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_18_0, global::System.Collections.Generic.List<object> list_18_1)
    {
        var event_aggregator_61_0 = GetContainerInstanceEventAggregator_61_0();
        var dispatcher_scheduler_owner_49_0 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
        var current_identity_76_0 = GetContainerInstanceCurrentIdentity_76_0();
        var current_texts_view_model_40_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
        var display_oidc_login_77_0 = GetContainerInstanceDisplayOidcLogin_77_0();
        var concrete_return = new global::DeepL.ViewModels.Oidc.OidcNotifier(event_aggregator_61_0, dispatcher_scheduler_owner_49_0, current_identity_76_0, current_texts_view_model_40_0, display_oidc_login_77_0);
        concurrentStack_18_0.Push(concrete_return);
        return concrete_return;
    }

    /// <summary>
    /// Resolves a MainWindowHideAssistantTrigger from two container-instance dependencies, the
    /// activation observer and the assistant view display. The trigger is then registered on the
    /// caller's stack for disposal.
    /// </summary>
    private global::DeepL.ViewModels.MainWindow.MainWindowHideAssistantTrigger CreateMainWindowHideAssistantTrigger_19_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_19_0, global::System.Collections.Generic.List<object> list_19_1)
    {
        var main_window_activation_observer_52_0 = GetContainerInstanceMainWindowActivationObserver_52_0();
        var display_assistant_view_78_0 = GetContainerInstanceDisplayAssistantView_78_0();
        var concrete_return = new global::DeepL.ViewModels.MainWindow.MainWindowHideAssistantTrigger(main_window_activation_observer_52_0, display_assistant_view_78_0);
        concurrentStack_19_0.Push(concrete_return);
        return concrete_return;
    }
}
