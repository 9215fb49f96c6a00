/*
 * Three lazily created, container-wide instances are produced here, each built once and cached in
 * a field for every later call. Each getter checks the cache without locking, then takes a
 * per-instance semaphore and checks again, so concurrent first calls build only one object. While
 * building, a shared resolution counter is raised so container disposal can tell a resolution is
 * in progress. Once the instance is stored, its lock reference is cleared so later calls skip
 * locking entirely.
 */
namespace DeepL.DI {

  internal sealed partial class Container {
    /// <summary>
    /// The passed observable plays no part in building the provider; this method shares its cache
    /// field and lock with the parameterless getter below, so whichever runs first creates the
    /// single instance.
    /// </summary>
    private global::DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider GetContainerInstanceActiveWindowProvider_270_1(global::System.IObservable<global::System.Reactive.Unit> iObservable_270_0)
    {
      var transientDisposable_1_270 = new global::System.Collections.Generic.List<object>();
      var disposable_1_270 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
      // Fast path without locking: after the first successful build every call returns here.
      if (this._containerInstanceFieldActiveWindowProvider_1_306 is not null)
      {
        return _containerInstanceFieldActiveWindowProvider_1_306;
      }

      // Reading the lock into a local keeps Wait and Release on the same semaphore even if another
      // thread nulls the field in between; a null local means creation already finished.
      var containerInstanceLock_1_307 = _containerInstanceLock_1_307;
      containerInstanceLock_1_307?.Wait();
      try
      {
        // A thread that blocked on the lock while another was building finds the instance here and
        // returns it instead of building a second one.
        if (this._containerInstanceFieldActiveWindowProvider_1_306 is not null)
        {
          return _containerInstanceFieldActiveWindowProvider_1_306;
        }

        // No new instance may be created once the container is disposed, since nothing would
        // dispose it afterwards.
        if (Disposed_1_2 is true)
        {
          throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider\" instance anymore.");
        }
        try
        {
          // Counting this resolution lets disposal know work is still running; every increment is
          // matched by the decrement in the finally block, including on failure.
          global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
          // Each build gets its own native-methods object and the program instance from the
          // container's factory member.
          var localFieldNativeMethods_270 = new global::DeepL.Utilities.Native.NativeMethods();
          var localFieldIProgram_270 = this.DIE_Factory_Program;

          
          var localFieldActiveWindowProvider_270 = new global::DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider(localFieldNativeMethods_270, localFieldIProgram_270);


          // Disposal may have started while the constructor ran, so the state is checked again
          // before the new object is registered or cached.
          if (Disposed_1_2 is true)
          {
            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider\" instance anymore.");
          }
          // The disposables collected during this resolution join the container's disposal stack,
          // so they are released with the container.
          this._disposal_1_5.Push(disposable_1_270);
          // The transient list is shared across resolutions, so merging into it is serialized by
          // its own semaphore and released in finally even if AddRange throws.
          transientScopeDisposalLock_1_24.Wait();
          try
          {
            this.transientScopeDisposal_1_23.AddRange(transientDisposable_1_270);
          }
          finally
          {
            transientScopeDisposalLock_1_24.Release();
          }
          
          // The cache field is written only after registration succeeded, so a failed build leaves
          // it null and the next call retries.
          this._containerInstanceFieldActiveWindowProvider_1_306 = localFieldActiveWindowProvider_270;
        }
        catch (global::System.Exception e)
        {
          // The helper receives the failing exception plus this resolution's collections, and
          // whatever exception it returns is what the caller sees.
          throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposable_1_270, transientDisposable_1_270);
        }
        finally
        {
          global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
          // Runs after the counter drops, so a disposal waiting for in-flight resolutions can be
          // released once the count reaches zero.
          global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
      }
      finally
      {
        containerInstanceLock_1_307?.Release();
      }
      // Cleared after the build, so later callers read a null lock and never wait; a thread
      // already holding the old reference still passes the inner check.
      _containerInstanceLock_1_307 = null;
      return _containerInstanceFieldActiveWindowProvider_1_306;
    }

    /// <summary>
    /// Same double-checked creation as the overload above, sharing its field and lock, so both
    /// return the same provider.
    /// </summary>
    private global::DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider GetContainerInstanceActiveWindowProvider_292_0()
    {
      var transientDisposable_1_292 = new global::System.Collections.Generic.List<object>();
      var disposable_1_292 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
      if (this._containerInstanceFieldActiveWindowProvider_1_306 is not null)
      {
        return _containerInstanceFieldActiveWindowProvider_1_306;
      }

      var containerInstanceLock_1_307 = _containerInstanceLock_1_307;
      containerInstanceLock_1_307?.Wait();
      try
      {
        if (this._containerInstanceFieldActiveWindowProvider_1_306 is not null)
        {
          return _containerInstanceFieldActiveWindowProvider_1_306;
        }

        if (Disposed_1_2 is true)
        {
          throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider\" instance anymore.");
        }
        try
        {
          global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
          var localFieldNativeMethods_292 = new global::DeepL.Utilities.Native.NativeMethods();
          var localFieldIProgram_292 = this.DIE_Factory_Program;

          
          var localFieldActiveWindowProvider_292 = new global::DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider(localFieldNativeMethods_292, localFieldIProgram_292);


          if (Disposed_1_2 is true)
          {
            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider\" instance anymore.");
          }
          // Registration happens before caching, so a throw here reaches the catch with the cache
          // still empty.
          this._disposal_1_5.Push(disposable_1_292);
          transientScopeDisposalLock_1_24.Wait();
          try
          {
            this.transientScopeDisposal_1_23.AddRange(transientDisposable_1_292);
          }
          finally
          {
            transientScopeDisposalLock_1_24.Release();
          }
          
          this._containerInstanceFieldActiveWindowProvider_1_306 = localFieldActiveWindowProvider_292;
        }
        catch (global::System.Exception e)
        {
          throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposable_1_292, transientDisposable_1_292);
        }
        finally
        {
          global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
          global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
      }
      finally
      {
        containerInstanceLock_1_307?.Release();
      }
      _containerInstanceLock_1_307 = null;
      return _containerInstanceFieldActiveWindowProvider_1_306;
    }

    /// <summary>
    /// Builds the presenter once from two dependencies, each obtained through its own container
    /// getter.
    /// </summary>
    private global::DeepL.ViewModels.Oidc.InactiveSubscriptionWarningPresenter GetContainerInstanceInactiveSubscriptionWarningPresenter_284_0()
    {
      var transientDisposable_1_284 = new global::System.Collections.Generic.List<object>();
      var disposable_1_284 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
      if (this._containerInstanceFieldInactiveSubscriptionWarningPresenter_1_308 is not null)
      {
        return _containerInstanceFieldInactiveSubscriptionWarningPresenter_1_308;
      }

      var containerInstanceLock_1_309 = _containerInstanceLock_1_309;
      containerInstanceLock_1_309?.Wait();
      try
      {
        if (this._containerInstanceFieldInactiveSubscriptionWarningPresenter_1_308 is not null)
        {
          return _containerInstanceFieldInactiveSubscriptionWarningPresenter_1_308;
        }

        if (Disposed_1_2 is true)
        {
          throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.InactiveSubscriptionWarningPresenter\" instance anymore.");
        }
        try
        {
          global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
          // Nested getters run while this method holds its own lock and counter increment; the
          // shared counter then rises once per nested resolution and falls back as each finishes.
          var localFieldOidcBusyIndicator_284 = this.GetContainerInstanceOidcBusyIndicator_31_0();
          var localFieldDisplayInactiveSubscriptionView_284 = this.GetContainerInstanceDisplayInactiveSubscriptionView_389_0();

          
          var localFieldInactiveSubscriptionWarningPresenter_284 = new global::DeepL.ViewModels.Oidc.InactiveSubscriptionWarningPresenter(localFieldOidcBusyIndicator_284, localFieldDisplayInactiveSubscriptionView_284);


          // Checked again because either nested getter or the constructor may have run while the
          // container was being disposed.
          if (Disposed_1_2 is true)
          {
            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.InactiveSubscriptionWarningPresenter\" instance anymore.");
          }
          this._disposal_1_5.Push(disposable_1_284);
          transientScopeDisposalLock_1_24.Wait();
          try
          {
            this.transientScopeDisposal_1_23.AddRange(transientDisposable_1_284);
          }
          finally
          {
            transientScopeDisposalLock_1_24.Release();
          }
          
          // Caching only here means an exception from either dependency or the constructor leaves
          // the presenter uncreated for a later retry.
          this._containerInstanceFieldInactiveSubscriptionWarningPresenter_1_308 = localFieldInactiveSubscriptionWarningPresenter_284;
        }
        catch (global::System.Exception e)
        {
          throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposable_1_284, transientDisposable_1_284);
        }
        finally
        {
          global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
          global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
      }
      finally
      {
        containerInstanceLock_1_309?.Release();
      }
      // From here on the presenter is returned by the unlocked check at the top of the method.
      _containerInstanceLock_1_309 = null;
      return _containerInstanceFieldInactiveSubscriptionWarningPresenter_1_308;
    }

  }
}
