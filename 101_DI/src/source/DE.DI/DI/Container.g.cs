#nullable enable
#pragma warning disable

namespace DeepL.DI
{
  using global::MrMeeseeks.DIE;
  using global::System;
  using global::System.Threading;
  using global::System.Threading.Tasks;
  using global::System.Runtime.CompilerServices;
  using global::System.Collections.Concurrent;
  using global::System.Diagnostics.CodeAnalysis;
  using global::System.Collections.Generic;
  using global::System.Diagnostics;
  using global::System.ComponentModel;
  using global::System.Text;
  using global::System.Globalization;
  using global::System.Linq;
  using global::DeepL.Models;
  using global::DeepL.Rpc.Oidc;
  using global::Google.Rpc;
  using global::Grpc.Core;
  using global::MrMeeseeks.DIE.Logging;
  using global::MrMeeseeks.DIE.Utility;
  using global::MrMeeseeks.ExtendedObservableObject;
  using global::DeepL.Views.Browser;
  using global::DeepL.Views.Browser.Initialization;
  using global::Utilities.Browser;
  using global::Utilities.Browser.Windows;
  using global::System.Windows;
  using Utilities = global::DeepL.Utilities;
  using global::DeepL.Utilities;
  using global::System.Runtime.InteropServices;
  using global::System.IO;
  using global::Utilities.Browser.Components;
  using global::Utilities.Browser.Remoting;
  using global::Utilities.Browser.Communication;
  using global::Utilities.Browser.Events;
  using global::Utilities.Browser.Models;
  using global::Utilities.Browser.Remoting.Capabilities;
  using global::Utilities.Browser.Remoting.History;
  using global::Utilities.Browser.UI;
  using global::Utilities.Browser.UI.Components;
  using global::Utilities.Logging;
  using global::Utilities.Performance;
  using global::Utilities.Win32.Network.Pac;
  using global::Utilities.Win32.Process;
  using global::DeepL.Utilities.Property;
  using global::DeepL.ViewModels.Localization;
  using global::DeepL.Models.NativeMessaging;
  using global::DeepL.Utilities.NativeMessaging;
  using global::DeepL.Models.App;
  using global::DeepL.Models.ABExperimentation;
  using global::DeepL.Models.Assistant;
  using global::DeepL.Models.B2B;
  using global::DeepL.Models.B2B.BlockUsage;
  using global::DeepL.Models.Clipboard;
  using global::DeepL.Models.Configuration;
  using global::DeepL.Models.Cryptography;
  using global::DeepL.Models.Incidents;
  using global::DeepL.Models.Notifications;
  using global::DeepL.Models.Oidc;
  using global::DeepL.Models.Routing;
  using global::DeepL.Models.SupportFlow;
  using global::DeepL.Models.SupportFlow.Kb;
  using global::DeepL.Models.WhatsNew;
  using global::DeepL.Models.FeatureDiscovery;
  using global::DeepL.Utilities.RemoteConfig;
  using global::Utilities.RemoteConfig;
  using global::Utilities.Ipc;
  using global::Persistence.Option;
  using global::Persistence.BlockUsage;
  using global::Persistence.NotificationBadges;
  using global::Persistence.MctaBanner;
  using global::Persistence.Oidc;
  using global::Persistence.FeatureGates;
  using global::Utilities.PersistentData;
  using global::Models.Session;
  using global::Models.Session.Exceptions;
  using global::Models.Statistics;
  using global::Models.Strategy;
  using global::Models.Strategy.DocumentTranslation;
  using global::Models.Strategy.Translation;
  using global::DeepL.Models.TelemetryOptIn;
  using global::DeepL.Models.Usage;
  using global::Utilities.WebSocket;
  using global::Persistence.CustomInstruction;
  using global::Persistence.DeveloperOptions;
  using global::Persistence.FavoriteBridge;
  using global::Persistence.FeatureUsageHistory;
  using global::Persistence.FeatureUsageCounter;
  using global::Persistence.TranslationHistory;
  using global::Persistence.WriteHistory;
  using global::Persistence.ClientId;
  using global::DeepL.Rpc.Features;
  using global::Models.B2B;
  using global::Models.FeatureGates;
  using global::FFLags;
  using global::DeepL.Rpc.Issues;
  using global::Rpc.Utilities;
  using global::DeepL.Rpc.Statistics;
  using global::AssistantRpc;
  using global::DeepL.Rpc.Support;
  using global::DeepL.Rpc.Update;
  using global::DeepL.Utilities.Serialization;
  using global::DeepL.Utilities.Config.Json;
  using global::DeepL.Utilities.ProgressDialog;
  using global::DeepL.Utilities.UiAsyncOperation;
  using global::DeepL.CustomControls;
  using global::DeepL.Utilities.CustomControls;
  using global::DeepL.Utilities.Themes;
  using global::DeepL.ViewModels.Oidc;
  using global::DeepL.Views.SleepMode;
  using global::DeepL.ViewModels.SleepMode;
  using global::DeepL.ViewModels.Write;
  using global::Models;
  using global::DeepL.ViewModels.TranslationHistory;
  using global::DeepL.ViewModels.WriteHistory;
  using global::DeepL.ViewModels.Clipboard;
  using global::DeepL.ViewModels.FileTranslationHistory;
  using global::DeepL.Utilities.ProcessMonitor;
  using global::DeepL.Utilities.Statistics;
  using global::DeepL.ViewModels.B2B.FeatureGetters;
  using static global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Result.IQuickTranslateStatusIconInfo;
  using global::DeepL.ViewModels.B2B;
  using global::DeepL.ViewModels.B2B.BlockUsage;
  using global::DeepL.ViewModels.FeatureIntroduction;
  using global::DeepL.ViewModels.Notifications;
  using global::DeepL.ViewModels.Support;
  using global::DeepL.ViewModels.MainWindow;
  using global::DeepL.ViewModels.Settings;
  using global::DeepL.ViewModels.MiniDeepL;
  using global::DeepL.ViewModels.MiniDeepL.QuickTranslate;
  using global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Filter;
  using global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Result;
  using global::DeepL.Views.OnboardingWizard;
  using global::Url;
  using global::DeepL.StateSender;
  using global::DeepL.ViewModels.MiniDeepL.RecentPopup;
  using global::DeepL.ViewModels.MiniDeepL.QuickWrite;
  using global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
  using global::DeepL.ViewModels.MiniDeepL.NewToDeepLPopup;
  using global::DeepL.ViewModels.PreferencesMenu;
  using global::DeepL.Utilities.MiniDeepLPopup;
  using global::DeepL.Views.MiniDeepL;
  using global::DeepL.Views.MiniDeepL.Drag;
  using global::DeepL.Views.MiniDeepL.Styles;
  using System.Text.Json;
  using global::DeepL.ViewModels.MiniDeepL.QuickTranslate.QuickTranslateOriginal;
  using global::DeepL.ViewModels.Translator;
  using global::DeepL.ViewModels.Translator.Results;
  using global::DeepL.Views.ContextualPopup;
  using global::DeepL.ViewModels.MiniDeepL.QuickLookup;
  using global::DeepL.ViewModels.Shortcuts;
  using global::Models.Shortcuts;
  using global::Models.Assistant;
  using global::Models.WhatsNew;
  using global::DeepL.ViewModels.Storage;
  using global::DeepL.ViewModels.Storage.TranslatedDocument;
  using static global::DeepL.ViewModels.Storage.TranslatedDocument.TranslatedDocumentInfo;
  using global::DeepL.Views.Preferences;
  using global::DeepL.Views.Preferences.Dictionary;
  using global::DeepL.ViewModels.Preferences;
  using global::DeepL.ViewModels.Preferences.Dictionary;
  using global::DeepL.ViewModels.Preferences.KeyboardShortcuts;
  using global::DeepL.Views.Preferences.KeyboardShortcuts;
  using global::DeepL.Views.Helper;
  using global::DeepL.Models.Clipboard.Changes;
  using global::DeepL.ViewModels.Routing;
  using global::DeepL.ViewModels.Helpers;
  using global::DeepL.ViewModels.Dialogs;
  using global::DeepL.Views.Dialogs;
  using global::DeepL.ViewModels.Theming;
  using global::DeepL.Models.FeatureGates.Konfetti;
  using global::DeepL.ViewModels.FeatureGates.Konfetti;
  using global::DeepL.ViewModels.DI;
  using global::ViewModels.Telemetry;
  using global::DeepL.ViewModels.DeepLSiteVideos;
  using global::Utilities.WindowsToast;
  using global::DeepL.ViewModels.AssistantMenu;
  using global::Models.Authentication;
  using global::Models.Authentication.Jwt;
  using global::Models.Cryptography.WrappedKey;
  using global::DeepL.ViewModels.Feedback;
  using global::DeepL.ViewModels.Performance;
  using global::DeepL.ViewModels.Assistant;
  using global::DeepL.ViewModels.Assistant.Settings;
  using global::DeepL.ViewModels.Assistant.Fun;
  using global::DeepL.ViewModels.Assistant.Reminders;
  using global::DeepL.ViewModels.Assistant.Capabilities.NativeCalendar;
  using global::DeepL.ViewModels.Assistant.History;
  using global::DeepL.ViewModels.Assistant.History.Search;
  using global::DeepL.ViewModels.Assistant.NewTab;
  using global::DeepL.ViewModels.Assistant.NewTab.Apps;
  using global::DeepL.ViewModels.FeatureIntroduction.Assistant;
  using global::DeepL.ViewModels.MainWindow.Fenster;
  using global::DeepL.Views.MainWindow;
  using global::DeepL.ViewModels.MainWindow.Fenster.Dokumentenübersetzung;
  using global::DeepL.ViewModels.MainWindow.Fenster.Überarbeitung;
  using global::DeepL.ViewModels.MainWindow.Fenster.Übersetzung;
  using global::Models.Authentication.StaticToken;
  using global::DeepL.Models.ConsoleManager;
  using global::ViewModels;
  using global::ViewModels.ModalProgressWindow;
  using global::Views;
  using global::Views.Assistant;
  using global::Views.Assistant.ErrorDialogs;
  using global::DeepL.ViewModels.Installer;
  using global::Views.Installer;
  using global::Models.Installer;
  using global::Models.Installer.Error;
  using global::Views.MainWindow.Fenster;
  using global::Views.MainWindow.Fenster.Dokumentenübersetzung;
  using global::Views.MainWindow.Fenster.Überarbeitung;
  using global::Views.MainWindow.Fenster.Überarbeitung.Überprüfung;
  using global::Views.MainWindow.Fenster.Übersetzung;
  using global::DeepL.Models.Optimizely;
  using global::DeepL.Models.Optimizely.Synchronization;
  using global::DeepL.Models.Optimizely.Handler;
  using global::DeepL.Models.Optimizely.Mapping;
  using global::DeepL.Views.Localization;
  
  #nullable enable
  internal sealed partial class Container
  : IDisposableRange_0_9
  {
    private sealed partial class DIE_DefaultTransientScope
    : ITransientScope_1_27
    {
      #nullable disable
      private global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory GetScopeInstanceQuickTranslateTrackerFactory_917_0()
      {
        var disposableInstancesCreatedByThisResolve917 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack917 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldQuickTranslateTrackerFactory_214_87 is not null)
        {
          return _scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
        }

        _scopeInstanceLock_214_88?.Wait();
        try
        {
          if (_scopeInstanceFieldQuickTranslateTrackerFactory_214_87 is not null)
          {
            return _scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
          }

          if (Disposed_214_2)
          {
            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory\" instance anymore.");
          }
          try
          {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
            var vLambda917_1 = (global::System.Func<global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker>) delegate()
            {
              var disposableInstancesCreatedByThisResolveLambda917_2 = new global::System.Collections.Generic.List<object>();
              var disposableInstancesCreatedByThisResolveStackLambda917_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker\" instance anymore.");
              }
              try
              {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                var inlineVariable917_6 = CreateQuickTranslateTracker_908_2(disposableInstancesCreatedByThisResolveStackLambda917_2, disposableInstancesCreatedByThisResolveLambda917_2);
              
                  if (Disposed_214_2)
                  {
                    throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker\" instance anymore.");
                  }
                  _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStackLambda917_2);
                  Container_214_8.transientScopeDisposalLock_1_24.Wait();
                  try 
                  {
                    Container_214_8.transientScopeDisposal_1_23.AddRange(disposableInstancesCreatedByThisResolveLambda917_2);
                  } 
                  finally 
                  {
                    Container_214_8.transientScopeDisposalLock_1_24.Release();
                  }
                
                return inlineVariable917_6;
              }
              catch (global::System.Exception vDisposeExceptionLambda917_1)
              {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeExceptionLambda917_1, disposableInstancesCreatedByThisResolveStackLambda917_2, disposableInstancesCreatedByThisResolveLambda917_2);
              }
              finally
              {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
              }
            };
            
            var vLambda917_2 = (global::System.Func<global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.OnboardingQuickTranslateTracker>) delegate()
            {
              var disposableInstancesCreatedByThisResolveLambda917_3 = new global::System.Collections.Generic.List<object>();
              var disposableInstancesCreatedByThisResolveStackLambda917_3 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.OnboardingQuickTranslateTracker\" instance anymore.");
              }
              try
              {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                var inlineVariable917_7 = CreateOnboardingQuickTranslateTracker_909_2(disposableInstancesCreatedByThisResolveStackLambda917_3, disposableInstancesCreatedByThisResolveLambda917_3);
              
                  if (Disposed_214_2)
                  {
                    throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.OnboardingQuickTranslateTracker\" instance anymore.");
                  }
                  _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStackLambda917_3);
                  Container_214_8.transientScopeDisposalLock_1_24.Wait();
                  try 
                  {
                    Container_214_8.transientScopeDisposal_1_23.AddRange(disposableInstancesCreatedByThisResolveLambda917_3);
                  } 
                  finally 
                  {
                    Container_214_8.transientScopeDisposalLock_1_24.Release();
                  }
                
                return inlineVariable917_7;
              }
              catch (global::System.Exception vDisposeExceptionLambda917_2)
              {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeExceptionLambda917_2, disposableInstancesCreatedByThisResolveStackLambda917_3, disposableInstancesCreatedByThisResolveLambda917_3);
              }
              finally
              {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
              }
            };
            var inlineVariable917_2 = new global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory(vLambda917_1, vLambda917_2);
          
            if (Disposed_214_2)
            {
              throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory\" instance anymore.");
            }
            _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStack917);
            Container_214_8.transientScopeDisposalLock_1_24.Wait();
            try 
            {
              Container_214_8.transientScopeDisposal_1_23.AddRange(disposableInstancesCreatedByThisResolve917);
            } 
            finally 
            {
              Container_214_8.transientScopeDisposalLock_1_24.Release();
            }
          
            _scopeInstanceFieldQuickTranslateTrackerFactory_214_87 = inlineVariable917_2;
          }
          catch (global::System.Exception vDisposeException917)
          {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeException917, disposableInstancesCreatedByThisResolveStack917, disposableInstancesCreatedByThisResolve917);
          }
          finally
          {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
          }
        }
        finally {
          _scopeInstanceLock_214_88?.Release();
        }
        
        _scopeInstanceLock_214_88 = default;
        return _scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
      }
      
      private global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutTexts GetScopeInstanceScreenCaptureShortcutTexts_873_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_873_0)
      {
        var disposableInstancesCreatedByThisResolve873 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack873 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldScreenCaptureShortcutTexts_214_89 is not null)
        {
          return _scopeInstanceFieldScreenCaptureShortcutTexts_214_89;
        }

        _scopeInstanceLock_214_90?.Wait();
        try
        {
          if (_scopeInstanceFieldScreenCaptureShortcutTexts_214_89 is not null)
          {
            return _scopeInstanceFieldScreenCaptureShortcutTexts_214_89;
          }

          if (Disposed_214_2)
          {
            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutTexts\" instance anymore.");
          }
          try
          {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
            var vResolveResult873_9 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
            var vResolveResult873_15 = GetScopeInstanceShortcutKeysTexts_905_1(iPreferencesViewModel_873_0);
            var vResolveResult873_17 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            var inlineVariable873_1 = new global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutTexts((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)vResolveResult873_9, (global::DeepL.ViewModels.Preferences.KeyboardShortcuts.IShortcutKeysTexts)vResolveResult873_15, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)vResolveResult873_17);
          
              disposableInstancesCreatedByThisResolveStack873.Push(inlineVariable873_1);
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutTexts\" instance anymore.");
              }
              _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStack873);
              Container_214_8.transientScopeDisposalLock_1_24.Wait();
              try 
              {
                Container_214_8.transientScopeDisposal_1_23.AddRange(disposableInstancesCreatedByThisResolve873);
              } 
              finally 
              {
                Container_214_8.transientScopeDisposalLock_1_24.Release();
              }
            
              _scopeInstanceFieldScreenCaptureShortcutTexts_214_89 = inlineVariable873_1;
          }
          catch (global::System.Exception vDisposeException873)
          {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeException873, disposableInstancesCreatedByThisResolveStack873, disposableInstancesCreatedByThisResolve873);
          }
          finally
          {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
          }
        }
        finally {
          _scopeInstanceLock_214_90?.Release();
        }
        
        _scopeInstanceLock_214_90 = default;
        return _scopeInstanceFieldScreenCaptureShortcutTexts_214_89;
      }
      private global::DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutTexts GetScopeInstanceTranslateShortcutTexts_874_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_874_0)
      {
        var disposableInstancesCreatedByThisResolve874 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack874 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldTranslateShortcutTexts_214_91 is not null)
        {
          return _scopeInstanceFieldTranslateShortcutTexts_214_91;
        }

        _scopeInstanceLock_214_92?.Wait();
        try
        {
          if (_scopeInstanceFieldTranslateShortcutTexts_214_91 is not null)
          {
            return _scopeInstanceFieldTranslateShortcutTexts_214_91;
          }

          if (Disposed_214_2)
          {
            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutTexts\" instance anymore.");
          }
          try
          {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
            var vResolveResult874_9 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
            var vResolveResult874_15 = GetScopeInstanceShortcutKeysTexts_905_1(iPreferencesViewModel_874_0);
            var vResolveResult874_17 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            var inlineVariable874_1 = new global::DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutTexts((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)vResolveResult874_9, (global::DeepL.ViewModels.Preferences.KeyboardShortcuts.IShortcutKeysTexts)vResolveResult874_15, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)vResolveResult874_17);
          
              disposableInstancesCreatedByThisResolveStack874.Push(inlineVariable874_1);
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutTexts\" instance anymore.");
              }
              _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStack874);
              Container_214_8.transientScopeDisposalLock_1_24.Wait();
              try 
              {
                Container_214_8.transientScopeDisposal_1_23.AddRange(disposableInstancesCreatedByThisResolve874);
              } 
              finally 
              {
                Container_214_8.transientScopeDisposalLock_1_24.Release();
              }
            
              _scopeInstanceFieldTranslateShortcutTexts_214_91 = inlineVariable874_1;
          }
          catch (global::System.Exception vDisposeException874)
          {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeException874, disposableInstancesCreatedByThisResolveStack874, disposableInstancesCreatedByThisResolve874);
          }
          finally
          {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
          }
        }
        finally {
          _scopeInstanceLock_214_92?.Release();
        }
        
        _scopeInstanceLock_214_92 = default;
        return _scopeInstanceFieldTranslateShortcutTexts_214_91;
      }
      private global::DeepL.ViewModels.Preferences.KeyboardShortcuts.RewriteShortcutTexts GetScopeInstanceRewriteShortcutTexts_875_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_875_0)
      {
        var disposableInstancesCreatedByThisResolve875 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack875 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldRewriteShortcutTexts_214_93 is not null)
        {
          return _scopeInstanceFieldRewriteShortcutTexts_214_93;
        }

        _scopeInstanceLock_214_94?.Wait();
        try
        {
          if (_scopeInstanceFieldRewriteShortcutTexts_214_93 is not null)
          {
            return _scopeInstanceFieldRewriteShortcutTexts_214_93;
          }

          if (Disposed_214_2)
          {
            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.RewriteShortcutTexts\" instance anymore.");
          }
          try
          {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
            var vResolveResult875_9 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
            var vResolveResult875_15 = GetScopeInstanceShortcutKeysTexts_905_1(iPreferencesViewModel_875_0);
            var vResolveResult875_17 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            var inlineVariable875_1 = new global::DeepL.ViewModels.Preferences.KeyboardShortcuts.RewriteShortcutTexts((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)vResolveResult875_9, (global::DeepL.ViewModels.Preferences.KeyboardShortcuts.IShortcutKeysTexts)vResolveResult875_15, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)vResolveResult875_17);
          
              disposableInstancesCreatedByThisResolveStack875.Push(inlineVariable875_1);
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.RewriteShortcutTexts\" instance anymore.");
              }
              _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStack875);
              Container_214_8.transientScopeDisposalLock_1_24.Wait();
              try 
              {
                Container_214_8.transientScopeDisposal_1_23.AddRange(disposableInstancesCreatedByThisResolve875);
              } 
              finally 
              {
                Container_214_8.transientScopeDisposalLock_1_24.Release();
              }
            
              _scopeInstanceFieldRewriteShortcutTexts_214_93 = inlineVariable875_1;
          }
          catch (global::System.Exception vDisposeException875)
          {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeException875, disposableInstancesCreatedByThisResolveStack875, disposableInstancesCreatedByThisResolve875);
          }
          finally
          {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
          }
        }
        finally {
          _scopeInstanceLock_214_94?.Release();
        }
        
        _scopeInstanceLock_214_94 = default;
        return _scopeInstanceFieldRewriteShortcutTexts_214_93;
      }
      private global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteCache GetScopeInstanceRewriteCache_876_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_876_0)
      {
        var disposableInstancesCreatedByThisResolve876 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack876 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldRewriteCache_214_95 is not null)
        {
          return _scopeInstanceFieldRewriteCache_214_95;
        }

        _scopeInstanceLock_214_96?.Wait();
        try
        {
          if (_scopeInstanceFieldRewriteCache_214_95 is not null)
          {
            return _scopeInstanceFieldRewriteCache_214_95;
          }

          if (Disposed_214_2)
          {
            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteCache\" instance anymore.");
          }
          try
          {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
            var inlineVariable876_4 = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteCache();
          
            if (Disposed_214_2)
            {
              throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteCache\" instance anymore.");
            }
            _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStack876);
            Container_214_8.transientScopeDisposalLock_1_24.Wait();
            try 
            {
              Container_214_8.transientScopeDisposal_1_23.AddRange(disposableInstancesCreatedByThisResolve876);
            } 
            finally 
            {
              Container_214_8.transientScopeDisposalLock_1_24.Release();
            }
          
            _scopeInstanceFieldRewriteCache_214_95 = inlineVariable876_4;
          }
          catch (global::System.Exception vDisposeException876)
          {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeException876, disposableInstancesCreatedByThisResolveStack876, disposableInstancesCreatedByThisResolve876);
          }
          finally
          {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
          }
        }
        finally {
          _scopeInstanceLock_214_96?.Release();
        }
        
        _scopeInstanceLock_214_96 = default;
        return _scopeInstanceFieldRewriteCache_214_95;
      }
      
      private global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutKeysTexts GetScopeInstanceShortcutKeysTexts_905_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_905_0)
      {
        var disposableInstancesCreatedByThisResolve905 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack905 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldShortcutKeysTexts_214_97 is not null)
        {
          return _scopeInstanceFieldShortcutKeysTexts_214_97;
        }

        _scopeInstanceLock_214_98?.Wait();
        try
        {
          if (_scopeInstanceFieldShortcutKeysTexts_214_97 is not null)
          {
            return _scopeInstanceFieldShortcutKeysTexts_214_97;
          }

          if (Disposed_214_2)
          {
            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutKeysTexts\" instance anymore.");
          }
          try
          {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
            var vResolveResult905_7 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
            var vResolveResult905_13 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            var inlineVariable905_1 = new global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutKeysTexts(vResolveResult905_7, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)vResolveResult905_13);
          
              disposableInstancesCreatedByThisResolveStack905.Push(inlineVariable905_1);
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutKeysTexts\" instance anymore.");
              }
              _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStack905);
              Container_214_8.transientScopeDisposalLock_1_24.Wait();
              try 
              {
                Container_214_8.transientScopeDisposal_1_23.AddRange(disposableInstancesCreatedByThisResolve905);
              } 
              finally 
              {
                Container_214_8.transientScopeDisposalLock_1_24.Release();
              }
            
              _scopeInstanceFieldShortcutKeysTexts_214_97 = inlineVariable905_1;
          }
          catch (global::System.Exception vDisposeException905)
          {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeException905, disposableInstancesCreatedByThisResolveStack905, disposableInstancesCreatedByThisResolve905);
          }
          finally
          {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
          }
        }
        finally {
          _scopeInstanceLock_214_98?.Release();
        }
        
        _scopeInstanceLock_214_98 = default;
        return _scopeInstanceFieldShortcutKeysTexts_214_97;
      }

      #nullable restore
      #nullable disable
      
    }

    #nullable restore
    #nullable disable
  }

  #nullable restore
}
