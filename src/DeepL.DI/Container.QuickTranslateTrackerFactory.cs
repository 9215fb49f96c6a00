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
  using global::Grpc.Core;
  using global::DeepL.Views.Browser;
  using global::DeepL.Views.Browser.Initialization;
  using global::System.Windows;
  using Utilities = global::DeepL.Utilities;
  using global::DeepL.Utilities;
  using global::System.Runtime.InteropServices;
  using global::System.IO;
  using global::DeepL.ViewModels.Localization;
  using global::DeepL.Models.NativeMessaging;
  using global::DeepL.Models.App;
  using global::DeepL.Models.ABExperimentation;
  using global::DeepL.Models.B2B;
  using global::DeepL.Models.Configuration;
  using global::DeepL.Models.Cryptography;
  using global::DeepL.Models.Oidc;
  using global::DeepL.Models.Routing;
  using global::DeepL.Rpc.Statistics;
  using global::DeepL.ViewModels.Oidc;
  using global::DeepL.Views.SleepMode;
  using global::DeepL.ViewModels.SleepMode;
  using global::DeepL.ViewModels.Write;
  using global::DeepL.ViewModels.TranslationHistory;
  using global::DeepL.ViewModels.Clipboard;
  using global::DeepL.ViewModels.B2B;
  using global::DeepL.ViewModels.B2B.BlockUsage;
  using global::DeepL.ViewModels.FeatureIntroduction;
  using global::DeepL.ViewModels.Notifications;
  using global::DeepL.ViewModels.MainWindow;
  using global::DeepL.ViewModels.Settings;
  using global::DeepL.ViewModels.MiniDeepL;
  using global::DeepL.ViewModels.MiniDeepL.QuickTranslate;
  using global::DeepL.Views.OnboardingWizard;
  using global::DeepL.ViewModels.MiniDeepL.QuickWrite;
  using global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
  using global::DeepL.Views.MiniDeepL;
  using System.Text.Json;
  using global::DeepL.ViewModels.Translator;
  using global::DeepL.Views.ContextualPopup;
  using global::DeepL.Views.Preferences;
  using global::DeepL.ViewModels.Preferences;
  using global::DeepL.ViewModels.Preferences.KeyboardShortcuts;
  using global::DeepL.Views.Preferences.KeyboardShortcuts;
  using global::DeepL.Views.Helper;
  using global::DeepL.ViewModels.Routing;
  using global::DeepL.ViewModels.Dialogs;
  using global::DeepL.Views.Dialogs;
  using global::DeepL.ViewModels.Theming;
  using global::DeepL.ViewModels.Performance;
  using global::DeepL.ViewModels.Assistant;
  using global::DeepL.ViewModels.FeatureIntroduction.Assistant;
  using global::DeepL.Views.MainWindow;
  using global::DeepL.ViewModels.Installer;
  using global::DeepL.Views.Localization;
  
  #nullable enable
  internal sealed partial class Container
  : IDisposableRange_0_9
  {
    private sealed partial class DIE_DefaultTransientScope
    : ITransientScope_1_27
    {
      #nullable disable
      /// <summary>
      /// Returns the scope's single QuickTranslateTrackerFactory, creating it on first use. Unlike
      /// the other getters here it injects no built objects; it passes two delegates, one producing
      /// QuickTranslateTracker and one producing OnboardingQuickTranslateTracker, which resolve
      /// fresh objects whenever the factory invokes them.
      /// </summary>
      private global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory GetScopeInstanceQuickTranslateTrackerFactory_917_0()
      {
        // Per-resolve collections: the list is later added to the container's shared transient
        // disposal list and the stack to this scope's _disposal_214_5, and both are handed to the
        // exception handler if construction fails.
        var disposableInstancesCreatedByThisResolve917 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack917 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        // Fast path without the lock; this method never clears the field, so once it is set every
        // later call returns here.
        if (_scopeInstanceFieldQuickTranslateTrackerFactory_214_87 is not null)
        {
          return _scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
        }

        // The lock is copied to a local so the Release below hits the same object that was waited
        // on, even if another thread sets the field to default meanwhile. A null lock means an
        // earlier call already finished creation, so waiting is skipped.
        var scopeInstanceLock_214_88 = _scopeInstanceLock_214_88;
        scopeInstanceLock_214_88?.Wait();
        try
        {
          // Second test under the lock: a thread that waited while another thread built the
          // instance returns that instance instead of building a second one.
          if (_scopeInstanceFieldQuickTranslateTrackerFactory_214_87 is not null)
          {
            return _scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
          }

          // This throw comes before the counter is raised, so no matching decrement is needed; the
          // outer finally still releases the lock.
          if (Disposed_214_2)
          {
            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory\" instance anymore.");
          }
          try
          {
            // Marks this resolution as in progress; the inner finally lowers the count again
            // whether construction succeeds or throws.
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
            // The delegate body runs each time the factory invokes it, not now, so every call
            // yields a new QuickTranslateTracker and the scope's disposed state is tested at call
            // time.
            var vLambda917_1 = (global::System.Func<global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker>) delegate()
            {
              // Fresh collections per invocation keep the objects of one tracker's resolution
              // apart from those of any other call, both when registering and when handling a
              // failure.
              var disposableInstancesCreatedByThisResolveLambda917_2 = new global::System.Collections.Generic.List<object>();
              var disposableInstancesCreatedByThisResolveStackLambda917_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
              // An invocation after the scope is disposed fails here, before any tracker
              // dependency is built.
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker\" instance anymore.");
              }
              try
              {
                // Each invocation counts as its own resolution, separate from the factory
                // resolution, which has already finished by the time the factory calls this.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                // CreateQuickTranslateTracker_908_2 receives both collections so the objects it
                // builds for this tracker are recorded into them.
                var inlineVariable917_6 = CreateQuickTranslateTracker_908_2(disposableInstancesCreatedByThisResolveStackLambda917_2, disposableInstancesCreatedByThisResolveLambda917_2);
              
                  // Tested again after construction because the scope may be disposed while the
                  // tracker is built; throwing here sends the collections to the catch handler
                  // instead of registering them.
                  if (Disposed_214_2)
                  {
                    throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker\" instance anymore.");
                  }
                  // The whole stack goes onto _disposal_214_5 as one entry, so each invocation
                  // adds one entry; three calls add three.
                  _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStackLambda917_2);
                  // This list lives on the container and is shared by scopes; List<T> is not
                  // thread-safe, so every AddRange into it is bracketed by this lock, and the
                  // finally releases it even if AddRange throws.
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
                // The scope, the exception and both collections go to
                // DisposeExceptionHandlingSyncOnly_0_19, and whatever it returns is thrown, so
                // callers of the delegate receive that exception rather than the original one.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeExceptionLambda917_1, disposableInstancesCreatedByThisResolveStackLambda917_2, disposableInstancesCreatedByThisResolveLambda917_2);
              }
              finally
              {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                // Runs after every invocation, returned or thrown: the counter is lowered and then
                // passed by reference, with _disposed_214_0 and releaseDisposeAsync_214_7, to
                // ReleaseDisposeAsync_0_21.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
              }
            };
            
            // Same per-call pattern for OnboardingQuickTranslateTracker, built by
            // CreateOnboardingQuickTranslateTracker_909_2; the two delegates share nothing but the
            // scope's counter, disposed flag and disposal targets.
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
                // This tracker's dependencies are recorded into this invocation's own pair of
                // collections, not into the factory's.
                var inlineVariable917_7 = CreateOnboardingQuickTranslateTracker_909_2(disposableInstancesCreatedByThisResolveStackLambda917_3, disposableInstancesCreatedByThisResolveLambda917_3);
              
                  // Registration below is reached only when the scope is still live after the
                  // tracker was built.
                  if (Disposed_214_2)
                  {
                    throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.OnboardingQuickTranslateTracker\" instance anymore.");
                  }
                  // One entry per call to the onboarding delegate, pushed only after the disposed
                  // check passed.
                  _disposal_214_5.Push(disposableInstancesCreatedByThisResolveStackLambda917_3);
                  // Same container-wide lock as in the other delegate and the getters, so
                  // concurrent registrations from any of them are serialized.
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
                // A failure in the onboarding path hands only this invocation's collections to the
                // handler; earlier successful calls stay registered.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeExceptionLambda917_2, disposableInstancesCreatedByThisResolveStackLambda917_3, disposableInstancesCreatedByThisResolveLambda917_3);
              }
              finally
              {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                // Paired with the increment at the start of this invocation so the counter returns
                // to its prior value on every path.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
              }
            };
            // The factory gets the delegates, not trackers, so no tracker exists until the factory
            // calls one, and building the factory resolves no other object.
            var inlineVariable917_2 = new global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory(vLambda917_1, vLambda917_2);
          
            // Tested after construction too, so a scope disposed during creation never caches or
            // registers the factory.
            if (Disposed_214_2)
            {
              throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory\" instance anymore.");
            }
            // Nothing was pushed onto this resolve's stack or added to its list, so the
            // collections registered here are empty and the factory itself is not recorded for
            // disposal.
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
          
            // The cache write comes last, after registration, so the fast path at the top can only
            // see an instance that has passed both disposed checks.
            _scopeInstanceFieldQuickTranslateTrackerFactory_214_87 = inlineVariable917_2;
          }
          catch (global::System.Exception vDisposeException917)
          {
            // If any step after the counter increase throws, the cache field stays null and the
            // caller receives the exception produced by DisposeExceptionHandlingSyncOnly_0_19 for
            // this resolve's collections.
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeException917, disposableInstancesCreatedByThisResolveStack917, disposableInstancesCreatedByThisResolve917);
          }
          finally
          {
            // Lowered on both success and failure, balancing the increment at the start of the
            // try.
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
          }
        }
        finally {
          // Released in finally so a failed creation does not leave later callers blocked; the
          // null-conditional matches the skipped Wait when no lock was present.
          scopeInstanceLock_214_88?.Release();
        }
        
        // Reached only when this call stored the instance, because the early returns and any
        // exception skip it; dropping the lock lets later callers skip waiting, while after a
        // failure the lock stays for a retry.
        _scopeInstanceLock_214_88 = default;
        return _scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
      }
      
      /// <summary>
      /// Returns the scope's ScreenCaptureShortcutTexts, built from the container's current-texts
      /// view model, the scope's shared ShortcutKeysTexts and the container's dispatcher scheduler
      /// owner.
      /// </summary>
      private global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutTexts GetScopeInstanceScreenCaptureShortcutTexts_873_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_873_0)
      {
        // Unlike the factory getter, the stack of this pair receives the built instance below.
        var disposableInstancesCreatedByThisResolve873 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack873 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldScreenCaptureShortcutTexts_214_89 is not null)
        {
          return _scopeInstanceFieldScreenCaptureShortcutTexts_214_89;
        }

        // Each cached type has its own lock field, so resolving one of them does not wait on a
        // lock held for another.
        var scopeInstanceLock_214_90 = _scopeInstanceLock_214_90;
        scopeInstanceLock_214_90?.Wait();
        try
        {
          if (_scopeInstanceFieldScreenCaptureShortcutTexts_214_89 is not null)
          {
            return _scopeInstanceFieldScreenCaptureShortcutTexts_214_89;
          }

          // Same refusal as in the other getters: a disposed scope stops creation before any
          // dependency is resolved.
          if (Disposed_214_2)
          {
            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutTexts\" instance anymore.");
          }
          try
          {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
            // Resolved from the container rather than from this scope, so these calls do not touch
            // any lock of this scope.
            var vResolveResult873_9 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
            // May create ShortcutKeysTexts, with its own lock and registration, while this
            // method's lock is held; the two are different lock fields, so the nested call does
            // not wait on the one held here.
            var vResolveResult873_15 = GetScopeInstanceShortcutKeysTexts_905_1(iPreferencesViewModel_873_0);
            var vResolveResult873_17 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            // The casts fix the constructor parameter types as ICurrentTextsViewModel,
            // IShortcutKeysTexts and IHaveMainScheduler.
            var inlineVariable873_1 = new global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutTexts((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)vResolveResult873_9, (global::DeepL.ViewModels.Preferences.KeyboardShortcuts.IShortcutKeysTexts)vResolveResult873_15, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)vResolveResult873_17);
          
              // Pushed before the disposed recheck, so if that check throws, the new instance is
              // already among what the catch handler receives.
              disposableInstancesCreatedByThisResolveStack873.Push(inlineVariable873_1);
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutTexts\" instance anymore.");
              }
              // This stack now holds the new instance, so the entry pushed onto _disposal_214_5
              // ties the object to this scope.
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
            
              // Cached only after registration; a later call with any argument gets this same
              // instance from the fast path.
              _scopeInstanceFieldScreenCaptureShortcutTexts_214_89 = inlineVariable873_1;
          }
          catch (global::System.Exception vDisposeException873)
          {
            // On failure the stack passed here contains the built instance whenever construction
            // itself succeeded.
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeException873, disposableInstancesCreatedByThisResolveStack873, disposableInstancesCreatedByThisResolve873);
          }
          finally
          {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
          }
        }
        finally {
          // The lock is always released, including on the early return inside the try.
          scopeInstanceLock_214_90?.Release();
        }
        
        // Skipped when creation throws, so a retry still waits on the lock.
        _scopeInstanceLock_214_90 = default;
        return _scopeInstanceFieldScreenCaptureShortcutTexts_214_89;
      }
      /// <summary>
      /// Returns the scope's TranslateShortcutTexts, built from the same three kinds of dependency
      /// as ScreenCaptureShortcutTexts.
      /// </summary>
      private global::DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutTexts GetScopeInstanceTranslateShortcutTexts_874_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_874_0)
      {
        var disposableInstancesCreatedByThisResolve874 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack874 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldTranslateShortcutTexts_214_91 is not null)
        {
          return _scopeInstanceFieldTranslateShortcutTexts_214_91;
        }

        var scopeInstanceLock_214_92 = _scopeInstanceLock_214_92;
        scopeInstanceLock_214_92?.Wait();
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
            // If ScreenCaptureShortcutTexts was resolved first in this scope, this returns the
            // ShortcutKeysTexts created then, through the fast path of that getter.
            var vResolveResult874_15 = GetScopeInstanceShortcutKeysTexts_905_1(iPreferencesViewModel_874_0);
            var vResolveResult874_17 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            var inlineVariable874_1 = new global::DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutTexts((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)vResolveResult874_9, (global::DeepL.ViewModels.Preferences.KeyboardShortcuts.IShortcutKeysTexts)vResolveResult874_15, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)vResolveResult874_17);
          
              // Recorded on the per-resolve stack so that a failing recheck or registration still
              // passes the new instance to the handler.
              disposableInstancesCreatedByThisResolveStack874.Push(inlineVariable874_1);
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutTexts\" instance anymore.");
              }
              // Pushed onto the scope's stack before the container list is touched; if the
              // container step throws, the catch receives collections whose stack was already
              // pushed.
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
            
              // From here on every call in this scope returns this instance.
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
          // Released in the outer finally so both the success path and a thrown exception free the
          // lock.
          scopeInstanceLock_214_92?.Release();
        }
        
        _scopeInstanceLock_214_92 = default;
        return _scopeInstanceFieldTranslateShortcutTexts_214_91;
      }
      /// <summary>
      /// Returns the scope's RewriteShortcutTexts, the third of the shortcut text objects sharing
      /// one ShortcutKeysTexts per scope.
      /// </summary>
      private global::DeepL.ViewModels.Preferences.KeyboardShortcuts.RewriteShortcutTexts GetScopeInstanceRewriteShortcutTexts_875_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_875_0)
      {
        var disposableInstancesCreatedByThisResolve875 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack875 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldRewriteShortcutTexts_214_93 is not null)
        {
          return _scopeInstanceFieldRewriteShortcutTexts_214_93;
        }

        var scopeInstanceLock_214_94 = _scopeInstanceLock_214_94;
        scopeInstanceLock_214_94?.Wait();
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
            // Third consumer of the shared ShortcutKeysTexts; all three text objects receive the
            // same instance within one scope.
            var vResolveResult875_15 = GetScopeInstanceShortcutKeysTexts_905_1(iPreferencesViewModel_875_0);
            var vResolveResult875_17 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            var inlineVariable875_1 = new global::DeepL.ViewModels.Preferences.KeyboardShortcuts.RewriteShortcutTexts((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)vResolveResult875_9, (global::DeepL.ViewModels.Preferences.KeyboardShortcuts.IShortcutKeysTexts)vResolveResult875_15, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)vResolveResult875_17);
          
              // Stacked before the disposed recheck, as in the other two text getters.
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
            
              // The field write after registration keeps the unlocked fast path from returning an
              // unregistered object.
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
          scopeInstanceLock_214_94?.Release();
        }
        
        // Only the creating call clears the lock, once the field is set, so later callers never
        // wait on it.
        _scopeInstanceLock_214_94 = default;
        return _scopeInstanceFieldRewriteShortcutTexts_214_93;
      }
      /// <summary>
      /// Returns the scope's RewriteCache, built with a parameterless constructor and cached for
      /// the life of the scope.
      /// </summary>
      private global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteCache GetScopeInstanceRewriteCache_876_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_876_0)
      {
        var disposableInstancesCreatedByThisResolve876 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack876 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldRewriteCache_214_95 is not null)
        {
          return _scopeInstanceFieldRewriteCache_214_95;
        }

        var scopeInstanceLock_214_96 = _scopeInstanceLock_214_96;
        scopeInstanceLock_214_96?.Wait();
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
            // No dependencies are resolved and the instance is not pushed onto the per-resolve
            // stack, so the collections registered below stay empty.
            var inlineVariable876_4 = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteCache();
          
            // Even with nothing to resolve, creation still fails if the scope was disposed in the
            // meantime.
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
          
            // Cached like the others; every later call in this scope shares this one RewriteCache.
            _scopeInstanceFieldRewriteCache_214_95 = inlineVariable876_4;
          }
          catch (global::System.Exception vDisposeException876)
          {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, vDisposeException876, disposableInstancesCreatedByThisResolveStack876, disposableInstancesCreatedByThisResolve876);
          }
          finally
          {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
            // Runs on both the success and the failure path, after the counter is lowered.
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
          }
        }
        finally {
          scopeInstanceLock_214_96?.Release();
        }
        
        _scopeInstanceLock_214_96 = default;
        return _scopeInstanceFieldRewriteCache_214_95;
      }
      
      /// <summary>
      /// Returns the scope's ShortcutKeysTexts, which the three shortcut text getters above depend
      /// on; whichever of them runs first creates it.
      /// </summary>
      private global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutKeysTexts GetScopeInstanceShortcutKeysTexts_905_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_905_0)
      {
        var disposableInstancesCreatedByThisResolve905 = new global::System.Collections.Generic.List<object>();
        var disposableInstancesCreatedByThisResolveStack905 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (_scopeInstanceFieldShortcutKeysTexts_214_97 is not null)
        {
          return _scopeInstanceFieldShortcutKeysTexts_214_97;
        }

        var scopeInstanceLock_214_98 = _scopeInstanceLock_214_98;
        scopeInstanceLock_214_98?.Wait();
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
            // Taken from the container, so the first caller in a scope and all later ones see the
            // same current-texts object.
            var vResolveResult905_7 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
            var vResolveResult905_13 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            // The current-texts view model is passed without a cast, while the scheduler owner is
            // cast to IHaveMainScheduler.
            var inlineVariable905_1 = new global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutKeysTexts(vResolveResult905_7, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)vResolveResult905_13);
          
              // Stacked before the recheck, so on failure the handler receives this instance with
              // the rest of the resolve.
              disposableInstancesCreatedByThisResolveStack905.Push(inlineVariable905_1);
              if (Disposed_214_2)
              {
                throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutKeysTexts\" instance anymore.");
              }
              // This entry on _disposal_214_5 is the one that ties the shared ShortcutKeysTexts to
              // the scope, not the entries of the text objects that use it.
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
            
              // Set last, so the fast path used by the three text getters only returns this
              // instance after it has been registered.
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
          scopeInstanceLock_214_98?.Release();
        }
        
        // Clearing the lock is skipped when construction throws, so the next caller can still take
        // the lock and retry.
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
