using DeepL.ContentStorage;
using DeepL.ContentStorage.Edgar;
using DeepL.ContentStorage.LZ;
using DeepL.Domain.ADJust;
using DeepL.Domain.AdjustableExceptions;
using DeepL.Domain.APIResources;
using DeepL.Domain.App;
using DeepL.Domain.BrExt.ChromeNativeMessagingHostRegistration;
using DeepL.Domain.BrExt.LicenseAccess;
using DeepL.Domain.Browser;
using DeepL.Domain.Browser.Scripts;
using DeepL.Domain.Configuration;
using DeepL.Domain.DirectoryLocation;
using DeepL.Domain.Json;
using DeepL.Domain.Kill;
using DeepL.Domain.Migration;
using DeepL.Domain.Monitoring;
using DeepL.Domain.SleepMode;
using DeepL.Domain.WinStore;
using DeepL.Infrastructure.ADJust.PersistAdjustWrapper;
using DeepL.Infrastructure.ADJust.Registry;
using DeepL.Infrastructure.App.CacheSynchronization;
using DeepL.Infrastructure.FileSystem;
using DeepL.Infrastructure.Json;
using DeepL.Infrastructure.Json.Drafts._2022_07._2022_06_30;
using DeepL.Infrastructure.Json.Wrappers.Deserialize;
using DeepL.Infrastructure.Json.Wrappers.Serialize;
using DeepL.Models.ABExperimentation;
using DeepL.Models.ADJust;
using DeepL.Models.App;
using DeepL.Models.ApplicationSocketCommunication;
using DeepL.Models.B2B;
using DeepL.Models.Browser;
using DeepL.Models.Browser.FileUpload;
using DeepL.Models.Browser.KeyEvents;
using DeepL.Models.Configuration;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.ImageTranslation;
using DeepL.Models.ImageTranslation.BackgroundCleaning;
using DeepL.Models.ImageTranslation.Pipeline.StateMachine;
using DeepL.Models.Localization;
using DeepL.Models.Localization.SettingIndependentLanguage;
using DeepL.Models.Localization.Texts;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Notifications;
using DeepL.Models.Oidc;
using DeepL.Models.Performance;
using DeepL.Models.Rewrite;
using DeepL.Models.Rewrite.AddToGlossary;
using DeepL.Models.Rewrite.Shared;
using DeepL.Models.Session;
using DeepL.Models.Shortcuts;
using DeepL.Models.Statistics.Events;
using DeepL.Models.Statsig;
using DeepL.Models.Translation;
using DeepL.Models.Update;
using DeepL.NativeWrapper.DeepLUpdate;
using DeepL.NativeWrapper.WindowsToast;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option;
using DeepL.Persistence.TranslationHistory;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.SleepMode;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.WindowsToast;
using DeepL.ViewModels;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.Assistant.Banners;
using DeepL.ViewModels.Assistant.Browsing;
using DeepL.ViewModels.Assistant.ContextMenu;
using DeepL.ViewModels.Assistant.DocTrans;
using DeepL.ViewModels.Assistant.Languages;
using DeepL.ViewModels.Assistant.ManageLanguages;
using DeepL.ViewModels.Assistant.Navigation;
using DeepL.ViewModels.Assistant.OpenFile;
using DeepL.ViewModels.Assistant.Rewrite;
using DeepL.ViewModels.Assistant.Rewrite.AddToGlossary;
using DeepL.ViewModels.Assistant.Rewrite.Glossary;
using DeepL.ViewModels.Assistant.Rewrite.ImproveBar;
using DeepL.ViewModels.Assistant.Settings.Populate;
using DeepL.ViewModels.Assistant.Translation;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.B2B.LoginComponent;
using DeepL.ViewModels.B2B.LoginComponent.ExplanationTrigger;
using DeepL.ViewModels.B2B.LoginComponent.WelcomeMessage;
using DeepL.ViewModels.B2B.RemoveLoginComponent.Dialogs;
using DeepL.ViewModels.B2B.SucceedAtTeam;
using DeepL.ViewModels.B2B.SucceedAtTeam.MyTeam;
using DeepL.ViewModels.B2B.SucceedAtTeam.MyTeam.BodyItem;
using DeepL.ViewModels.B2B.SucceedAtTeam.MyTeam.BodyItem.LocationBar;
using DeepL.ViewModels.B2B.SucceedAtTeam.MyTeam.BodyItem.MemberList;
using DeepL.ViewModels.B2B.SucceedAtTeam.MyTeam.BodyItem.MemberList.Member;
using DeepL.ViewModels.B2B.SucceedAtTeam.MyTeam.Preferences;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.CefKeyEvents;
using DeepL.ViewModels.Browser.FindInPage;
using DeepL.ViewModels.Browser.FlaggableNavigations;
using DeepL.ViewModels.Browser.LinkNavigation.Preference;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Configuration;
using DeepL.ViewModels.ContextMenu;
using DeepL.ViewModels.DialogManagement;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Builder;
using DeepL.ViewModels.ExtendedClipboard;
using DeepL.ViewModels.FeatureIntroduction;
using DeepL.ViewModels.FileTranslationHistory;
using DeepL.ViewModels.FirstLanguageSetting;
using DeepL.ViewModels.FirstLanguageSetting.CheckBoxes;
using DeepL.ViewModels.FirstRun;
using DeepL.ViewModels.GeneralHotkey;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.HiddenMenu.HiddenLogs;
using DeepL.ViewModels.HiddenMenu.LoginProcessor;
using DeepL.ViewModels.ImageTranslation;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Localization.Builder;
using DeepL.ViewModels.Localization.LanguageIndependent;
using DeepL.ViewModels.Localization.LanguageIndependent.Pricing;
using DeepL.ViewModels.Localization.ManageLanguages;
using DeepL.ViewModels.Localization.RestartQuestion;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Merger;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.Statistics;
using DeepL.ViewModels.Navigation;
using DeepL.ViewModels.NewTranslation;
using DeepL.ViewModels.NewWrite;
using DeepL.ViewModels.NewWrite.Banners;
using DeepL.ViewModels.NewWrite.HighlightCorrections;
using DeepL.ViewModels.NewWrite.ImproveBar;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Notifications.Update;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Presenting;
using DeepL.ViewModels.Rewrite.Composition;
using DeepL.ViewModels.Rewrite.Composition.Glossary;
using DeepL.ViewModels.Rewrite.ContextMenu;
using DeepL.ViewModels.Rewrite.ImproveBar;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Settings.GeneralHotKey;
using DeepL.ViewModels.Settings.Injectable;
using DeepL.ViewModels.Settings.Preferences;
using DeepL.ViewModels.Settings.Preferences.HistoryAndPrivacy;
using DeepL.ViewModels.Settings.Slots;
using DeepL.ViewModels.Settings.Statistics;
using DeepL.ViewModels.SleepMode;
using DeepL.ViewModels.Statistics;
using DeepL.ViewModels.TextTranslation;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Write;
using DeepL.ViewModels.Write.ImproveBar;
using DeepL.Views;
using DeepL.Views.Assistant;
using DeepL.Views.Assistant.Banners;
using DeepL.Views.Assistant.Browsing;
using DeepL.Views.Assistant.ContextMenu;
using DeepL.Views.Assistant.DocTrans;
using DeepL.Views.Assistant.Languages;
using DeepL.Views.Assistant.ManageLanguages;
using DeepL.Views.Assistant.Navigation;
using DeepL.Views.Assistant.OpenFile;
using DeepL.Views.Assistant.Rewrite;
using DeepL.Views.Assistant.Rewrite.AddToGlossary;
using DeepL.Views.Assistant.Rewrite.Glossary;
using DeepL.Views.Assistant.Rewrite.ImproveBar;
using DeepL.Views.Assistant.Settings.Populate;
using DeepL.Views.Assistant.Translation;
using DeepL.Views.B2B;
using DeepL.Views.B2B.BlockUsage;
using DeepL.Views.B2B.LoginComponent;
using DeepL.Views.B2B.LoginComponent.WelcomeMessage;
using DeepL.Views.B2B.SucceedAtTeam;
using DeepL.Views.B2B.SucceedAtTeam.MyTeam;
using DeepL.Views.B2B.SucceedAtTeam.MyTeam.BodyItem;
using DeepL.Views.B2B.SucceedAtTeam.MyTeam.BodyItem.LocationBar;
using DeepL.Views.B2B.SucceedAtTeam.MyTeam.BodyItem.MemberList;
using DeepL.Views.B2B.SucceedAtTeam.MyTeam.BodyItem.MemberList.Member;
using DeepL.Views.B2B.SucceedAtTeam.MyTeam.Preferences;
using DeepL.Views.Browser;
using DeepL.Views.Browser.CefKeyEvents;
using DeepL.Views.Browser.FindInPage;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Browser.LinkNavigation.Preference;
using DeepL.Views.CefHotKey;
using DeepL.Views.Clipboard;
using DeepL.Views.ContextMenu;
using DeepL.Views.ContextualPopup;
using DeepL.Views.DialogManagement;
using DeepL.Views.Dialogs;
using DeepL.Views.Embedded;
using DeepL.Views.ExtendedClipboard;
using DeepL.Views.FirstLanguageSetting;
using DeepL.Views.FirstLanguageSetting.CheckBoxes;
using DeepL.Views.FirstRun;
using DeepL.Views.GeneralHotkey;
using DeepL.Views.GeneralHotKey;
using DeepL.Views.HiddenMenu;
using DeepL.Views.HiddenMenu.HiddenLogs;
using DeepL.Views.HiddenMenu.LoginProcessor;
using DeepL.Views.Hotkeys;
using DeepL.Views.ImageTranslation;
using DeepL.Views.InformationButton;
using DeepL.Views.Installer;
using DeepL.Views.Localization;
using DeepL.Views.Localization.LanguageIndependent;
using DeepL.Views.Localization.LanguageIndependent.Pricing;
using DeepL.Views.Localization.ManageLanguages;
using DeepL.Views.Localization.RestartQuestion;
using DeepL.Views.MainWindow;
using DeepL.Views.Merger;
using DeepL.Views.MiniDeepL;
using DeepL.Views.Navigation;
using DeepL.Views.NewTranslation;
using DeepL.Views.NewWrite;
using DeepL.Views.NewWrite.Banners;
using DeepL.Views.NewWrite.HighlightCorrections;
using DeepL.Views.NewWrite.ImproveBar;
using DeepL.Views.NoTextCopy;
using DeepL.Views.Notifications;
using DeepL.Views.Notifications.Update;
using DeepL.Views.Oidc;
using DeepL.Views.OnboardingWizard;
using DeepL.Views.Preferences;
using DeepL.Views.Rewrite.Composition;
using DeepL.Views.Rewrite.Composition.Glossary;
using DeepL.Views.Rewrite.ContextMenu;
using DeepL.Views.Rewrite.ImproveBar;
using DeepL.Views.Routing;
using DeepL.Views.Settings;
using DeepL.Views.Settings.GeneralHotKey;
using DeepL.Views.Settings.Preferences;
using DeepL.Views.Settings.Preferences.HistoryAndPrivacy;
using DeepL.Views.Settings.Shortcuts;
using DeepL.Views.SleepMode;
using DeepL.Views.Statistics;
using DeepL.Views.TextTranslation;
using DeepL.Views.Theming;
using DeepL.Views.TranslationHistory;
using DeepL.Views.Write;
using DeepL.Views.Write.ImproveBar;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.DIE.Utility;
using MrMeeseeks.ResXToViewModelGenerator;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace DeepL.DI
{
    #pragma warning disable CS0219 // Variable is assigned but its value is never used
    #pragma warning disable CS8019 // Unnecessary using directive
    #pragma warning disable CS0105 // Using directive appeared previously in this namespace
    #pragma warning disable CA1822 // Member does not access instance data and can be marked as static
    #pragma warning disable IDE1006 // Naming rule violation
    #pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

    internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27
    {
        private global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory GetContainerInstanceMiniDeepLStatisticsSenderFactory_930_0()
        {
            global::System.Collections.Generic.List<object> localDisposables_1_9 = new();
            global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_11 = new();
            if(!(_containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568 is null))
            {
                return _containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568;
            }
            _containerInstanceLock_1_569?.Wait();
            try
            {
                if(!(_containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568 is null))
                {
                    return _containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    global::System.Func<global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender> global__System_Func__global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSender__12 = () =>
                    {
                        global::System.Collections.Generic.List<object> localDisposables_1_6 = new();
                        global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_8 = new();
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSender__13 = CreateMiniDeepLStatisticsSender_750_2(localStack_1_8, localDisposables_1_6);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender\" instance anymore.");
                            }
                            _disposal_1_5.Push(localStack_1_8);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localDisposables_1_6);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSender__13;
                        }
                        catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_8, localDisposables_1_6);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    global::System.Func<global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender> global__System_Func__global__DeepL_ViewModels_MiniDeepL_Statistics_OnboardingMiniDeepLStatisticsSender__15 = () =>
                    {
                        global::System.Collections.Generic.List<object> localDisposables_1_6 = new();
                        global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_8 = new();
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender global__DeepL_ViewModels_MiniDeepL_Statistics_OnboardingMiniDeepLStatisticsSender__16 = CreateOnboardingMiniDeepLStatisticsSender_751_2(localStack_1_8, localDisposables_1_6);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender\" instance anymore.");
                            }
                            _disposal_1_5.Push(localStack_1_8);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localDisposables_1_6);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return global__DeepL_ViewModels_MiniDeepL_Statistics_OnboardingMiniDeepLStatisticsSender__16;
                        }
                        catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_8, localDisposables_1_6);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSenderFactory = new global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory(global__System_Func__global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSender__12, global__System_Func__global__DeepL_ViewModels_MiniDeepL_Statistics_OnboardingMiniDeepLStatisticsSender__15);
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory\" instance anymore.");
                    }
                    _disposal_1_5.Push(localStack_1_11);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localDisposables_1_9);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568 = global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSenderFactory;
                }
                catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_11, localDisposables_1_9);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                _containerInstanceLock_1_569?.Release();
            }
            _containerInstanceLock_1_569 = null;
            return _containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568;
        }
        private global::DeepL.Views.Statistics.ScreenSizeObserver GetContainerInstanceScreenSizeObserver_689_0()
        {
            global::System.Collections.Generic.List<object> localDisposables_1_9 = new();
            global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_11 = new();
            if(!(_containerInstanceFieldScreenSizeObserver_1_570 is null))
            {
                return _containerInstanceFieldScreenSizeObserver_1_570;
            }
            _containerInstanceLock_1_571?.Wait();
            try
            {
                if(!(_containerInstanceFieldScreenSizeObserver_1_570 is null))
                {
                    return _containerInstanceFieldScreenSizeObserver_1_570;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Statistics.ScreenSizeObserver\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    global::DeepL.Views.Statistics.ScreenSizeObserver global__DeepL_Views_Statistics_ScreenSizeObserver__23 = new global::DeepL.Views.Statistics.ScreenSizeObserver(GetContainerInstanceLogger_34_0());
                    localStack_1_11.Push(global__DeepL_Views_Statistics_ScreenSizeObserver__23);
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Statistics.ScreenSizeObserver\" instance anymore.");
                    }
                    _disposal_1_5.Push(localStack_1_11);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localDisposables_1_9);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldScreenSizeObserver_1_570 = global__DeepL_Views_Statistics_ScreenSizeObserver__23;
                }
                catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_11, localDisposables_1_9);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                _containerInstanceLock_1_571?.Release();
            }
            _containerInstanceLock_1_571 = null;
            return _containerInstanceFieldScreenSizeObserver_1_570;
        }
        private global::DeepL.Views.Browser.CefToWpfKeyEventRaiser GetContainerInstanceCefToWpfKeyEventRaiser_693_1(global::DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_693_0)
        {
            global::System.Collections.Generic.List<object> localDisposables_1_9 = new();
            global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_11 = new();
            if(!(_containerInstanceFieldCefToWpfKeyEventRaiser_1_572 is null))
            {
                return _containerInstanceFieldCefToWpfKeyEventRaiser_1_572;
            }
            _containerInstanceLock_1_573?.Wait();
            try
            {
                if(!(_containerInstanceFieldCefToWpfKeyEventRaiser_1_572 is null))
                {
                    return _containerInstanceFieldCefToWpfKeyEventRaiser_1_572;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Browser.CefToWpfKeyEventRaiser\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner global__DeepL_Views_Scheduling_DispatcherSchedulerOwner__21 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    global::DeepL.Views.MainWindow.CurrentActiveWindow global__DeepL_Views_MainWindow_CurrentActiveWindow__24 = GetContainerInstanceCurrentActiveWindow_121_0();
                    global::DeepL.Views.Browser.CefToWpfKeyEventRaiser global__DeepL_Views_Browser_CefToWpfKeyEventRaiser__19 = new global::DeepL.Views.Browser.CefToWpfKeyEventRaiser(global__DeepL_Views_Scheduling_DispatcherSchedulerOwner__21, global__DeepL_Views_MainWindow_CurrentActiveWindow__24);
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Browser.CefToWpfKeyEventRaiser\" instance anymore.");
                    }
                    _disposal_1_5.Push(localStack_1_11);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localDisposables_1_9);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldCefToWpfKeyEventRaiser_1_572 = global__DeepL_Views_Browser_CefToWpfKeyEventRaiser__19;
                }
                catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_11, localDisposables_1_9);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                _containerInstanceLock_1_573?.Release();
            }
            _containerInstanceLock_1_573 = null;
            return _containerInstanceFieldCefToWpfKeyEventRaiser_1_572;
        }
        private global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView GetContainerInstanceDisplayImageTranslationFailedView_695_0()
        {
            global::System.Collections.Generic.List<object> localDisposables_1_9 = new();
            global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_11 = new();
            if(!(_containerInstanceFieldDisplayImageTranslationFailedView_1_574 is null))
            {
                return _containerInstanceFieldDisplayImageTranslationFailedView_1_574;
            }
            _containerInstanceLock_1_575?.Wait();
            try
            {
                if(!(_containerInstanceFieldDisplayImageTranslationFailedView_1_574 is null))
                {
                    return _containerInstanceFieldDisplayImageTranslationFailedView_1_574;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    global::System.Func<global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel> global__System_Func__global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__6 = () =>
                    {
                        global::System.Collections.Generic.List<object> localDisposables_1_6 = new();
                        global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_8 = new();
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__7 = CreateIImageTranslationFailedViewModel_772_2(localStack_1_8, localDisposables_1_6);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel\" instance anymore.");
                            }
                            _disposal_1_5.Push(localStack_1_8);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localDisposables_1_6);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__7;
                        }
                        catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_8, localDisposables_1_6);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    global::System.Func<global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel, global::DeepL.Views.ImageTranslation.ImageTranslationFailedView> global__System_Func__global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__global__DeepL_Views_ImageTranslation_ImageTranslationFailedView__18 = (iImageTranslationFailedViewModel_740_0) =>
                    {
                        global::System.Collections.Generic.List<object> localDisposables_1_6 = new();
                        global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_8 = new();
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.ImageTranslation.ImageTranslationFailedView\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            global::DeepL.Views.ImageTranslation.ImageTranslationFailedView global__DeepL_Views_ImageTranslation_ImageTranslationFailedView__19 = CreateImageTranslationFailedView_773_3(iImageTranslationFailedViewModel_740_0, localStack_1_8, localDisposables_1_6);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.ImageTranslation.ImageTranslationFailedView\" instance anymore.");
                            }
                            _disposal_1_5.Push(localStack_1_8);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localDisposables_1_6);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return global__DeepL_Views_ImageTranslation_ImageTranslationFailedView__19;
                        }
                        catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_8, localDisposables_1_6);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    global::DeepL.Views.MainWindow.CurrentActiveWindow global__DeepL_Views_MainWindow_CurrentActiveWindow__30 = GetContainerInstanceCurrentActiveWindow_121_0();
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner global__DeepL_Views_Scheduling_DispatcherSchedulerOwner__31 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView global__DeepL_Views_ImageTranslation_DisplayImageTranslationFailedView__5 = new global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView(global__System_Func__global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__6, global__System_Func__global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__global__DeepL_Views_ImageTranslation_ImageTranslationFailedView__18, global__DeepL_Views_MainWindow_CurrentActiveWindow__30, global__DeepL_Views_Scheduling_DispatcherSchedulerOwner__31);
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView\" instance anymore.");
                    }
                    _disposal_1_5.Push(localStack_1_11);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localDisposables_1_9);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldDisplayImageTranslationFailedView_1_574 = global__DeepL_Views_ImageTranslation_DisplayImageTranslationFailedView__5;
                }
                catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_11, localDisposables_1_9);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                _containerInstanceLock_1_575?.Release();
            }
            _containerInstanceLock_1_575 = null;
            return _containerInstanceFieldDisplayImageTranslationFailedView_1_574;
        }
    }
}
