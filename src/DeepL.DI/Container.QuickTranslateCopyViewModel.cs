/*
 * Builds four view-model objects for one DIE_DefaultTransientScope the first time each is
 * requested, and keeps each in a scope field so later calls return the same instance. Each getter
 * uses a double-checked pattern: it reads the field without locking, then waits on a lock kept for
 * that field, reads the field again, and only then builds the object. Each object is built from
 * container-wide instances taken from Container_214_8 and from other scope instances. Around each
 * build, the scope's resolution counter goes up and down, and the disposed flag is checked before
 * and after. On success, the call's disposal stack goes to _disposal_214_5 and its list goes to
 * the container's transientScopeDisposal_1_23. Two getters also create Func factories that repeat
 * these steps on every call, without caching.
 */
using System;

namespace DeepL.DI;

internal sealed partial class Container : MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, System.IAsyncDisposable, System.IDisposable
{
	private sealed partial class DIE_DefaultTransientScope : MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, System.IAsyncDisposable, System.IDisposable
	{
		/// <summary>
		/// Returns the scope's single QuickTranslateCopyViewModel. The argument matters only on the
		/// first successful call: once the field is set, later calls return the cached instance
		/// even if they pass a different IMiniDeepLViewModel.
		/// </summary>
		private DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy.QuickTranslateCopyViewModel GetScopeInstanceQuickTranslateCopyViewModel_836_1(DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_836_0)
		{
			// Each call creates its own list and stack. They go to the failure handler if the
			// build throws, and are registered with the scope and the container on success.
			var list_label_0 = new System.Collections.Generic.List<object>();
			var concurrentStack_label_0_disposal = new System.Collections.Concurrent.ConcurrentStack<object>();
			// The lock reference is copied into a local because the field is set to null after a
			// successful build. The local keeps Wait and Release paired on the same object even if
			// another thread clears the field in between.
			var scopeInstanceLock_214_68 = _scopeInstanceLock_214_68;
			// Fast path with no locking. Once the instance field is set, every call returns here.
			if( !(_scopeInstanceFieldQuickTranslateCopyViewModel_214_67 is null ) )
				return _scopeInstanceFieldQuickTranslateCopyViewModel_214_67;
			else
				scopeInstanceLock_214_68?.Wait();
			// The try makes sure the lock is released on every exit, including the early return
			// below and any thrown exception.
			try
			{
				// Second check under the lock. A thread that waited while another thread finished
				// the build returns that thread's instance instead of building a second one.
				if( !(_scopeInstanceFieldQuickTranslateCopyViewModel_214_67 is null ) )
					return _scopeInstanceFieldQuickTranslateCopyViewModel_214_67;
				// This check sits outside the inner try, so it throws directly: the counter is not
				// changed and the failure handler does not run, but the outer finally still
				// releases the lock.
				if( Disposed_214_2 )
					throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy.QuickTranslateCopyViewModel\" instance anymore.");
				try
				{
					// Marks this resolution as in progress. The matching decrement in the finally
					// below runs on both success and failure.
					System.Threading.Interlocked.Increment( ref resolutionCounter_214_6 );
					// Taken from the parent container rather than from this scope.
					DeepL.ViewModels.Clipboard.ClipboardReaderWriter clipboardReaderWriter_239_0 = Container_214_8.GetContainerInstanceClipboardReaderWriter_239_0();
					// Scope dependencies come through their own caching getters with the same
					// argument. The ToWeb getter below receives this same
					// QuickTranslateTranslationViewModel object.
					DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel quickTranslateTranslationViewModel_835_1 = GetScopeInstanceQuickTranslateTranslationViewModel_835_1(iMiniDeepLViewModel_836_0);
					DeepL.ViewModels.MiniDeepL.MiniDeepLLogger miniDeepLLogger_861_1 = GetScopeInstanceMiniDeepLLogger_861_1(iMiniDeepLViewModel_836_0);
					DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory quickTranslateTrackerFactory_862_1 = GetScopeInstanceQuickTranslateTrackerFactory_862_1(iMiniDeepLViewModel_836_0);
					DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy.QuickTranslateCopyViewModel quickTranslateCopyViewModel_836_0 = new DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy.QuickTranslateCopyViewModel(clipboardReaderWriter_239_0, quickTranslateTranslationViewModel_835_1, iMiniDeepLViewModel_836_0, miniDeepLLogger_861_1, quickTranslateTrackerFactory_862_1);
					// If the scope was disposed while the dependencies or the view model were
					// being built, the new object is neither registered nor cached, and the throw
					// goes to the catch below.
					if( Disposed_214_2 )
						throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy.QuickTranslateCopyViewModel\" instance anymore.");
					// Registration happens before the field is assigned, so an exception at this
					// stage leaves the field null and the next call starts the build again.
					_disposal_214_5.Push(concurrentStack_label_0_disposal);
					// AddRange on the container's shared collection happens only inside this
					// Wait/Release pair. The finally releases the lock even if AddRange throws.
					Container_214_8.transientScopeDisposalLock_1_24.Wait();
					try
					{
						Container_214_8.transientScopeDisposal_1_23.AddRange(list_label_0);
					}
					finally
					{
						Container_214_8.transientScopeDisposalLock_1_24.Release();
					}
					// The field is published only after construction and registration have
					// succeeded, so a failure at any earlier step leaves it null.
					_scopeInstanceFieldQuickTranslateCopyViewModel_214_67 = quickTranslateCopyViewModel_836_0;
				}
				catch( Exception exception_label_836_0 )
				{
					// A failure in the inner try is passed to DisposeUtility_0_0 together with the
					// scope, this call's disposal stack and list. The exception that utility
					// returns is thrown in place of the original.
					throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( this, exception_label_836_0, concurrentStack_label_0_disposal, list_label_0 );
				}
				finally
				{
					// Ends this resolution's count on every path, before the disposal utility
					// below is called.
					System.Threading.Interlocked.Decrement( ref resolutionCounter_214_6 );
					// Runs after the decrement, so the utility sees a counter that no longer
					// includes this resolution. It gets _disposed_214_0 and the counter by
					// reference, along with releaseDisposeAsync_214_7.
					MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
				}
			}
			finally
			{
				// Releases the lock taken above. The null-conditional matches the Wait, which was
				// skipped if the lock field was already null.
				scopeInstanceLock_214_68?.Release();
			}
			// After a successful first build the lock is no longer needed, because the non-null
			// field makes every later call return before touching it. Exceptions and early returns
			// skip this line, so a failed build keeps the lock for the next attempt.
			_scopeInstanceLock_214_68 = null;
			// Reached only after this call has built and stored the instance itself.
			return _scopeInstanceFieldQuickTranslateCopyViewModel_214_67;
		}
		/// <summary>
		/// Uses the same caching pattern as the copy getter. The ToWeb view model also receives two
		/// factory delegates that create a new object on each call.
		/// </summary>
		private DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb.QuickTranslateToWebViewModel GetScopeInstanceQuickTranslateToWebViewModel_837_1(DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_837_0)
		{
			var list_label_0 = new System.Collections.Generic.List<object>();
			var concurrentStack_label_0_disposal = new System.Collections.Concurrent.ConcurrentStack<object>();
			var scopeInstanceLock_214_70 = _scopeInstanceLock_214_70;
			if( !(_scopeInstanceFieldQuickTranslateToWebViewModel_214_69 is null ) )
				return _scopeInstanceFieldQuickTranslateToWebViewModel_214_69;
			else
				scopeInstanceLock_214_70?.Wait();
			try
			{
				if( !(_scopeInstanceFieldQuickTranslateToWebViewModel_214_69 is null ) )
					return _scopeInstanceFieldQuickTranslateToWebViewModel_214_69;
				if( Disposed_214_2 )
					throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb.QuickTranslateToWebViewModel\" instance anymore.");
				try
				{
					System.Threading.Interlocked.Increment( ref resolutionCounter_214_6 );
					// Each call of this delegate builds a new ITextTransformationRequest from the
					// given ShortcutText and never caches it. The delegate captures this scope, so
					// it throws ObjectDisposedException if invoked after the scope is disposed.
					System.Func<DeepL.Models.Browser.ShortcutText, DeepL.Models.Browser.ITextTransformationRequest> func_864_0 = shortcutText_864_0 =>
					{
						// Each invocation gets its own list and stack. They are passed into
						// CreateITextTransformationRequest_886_3 and, on success, registered with
						// the scope and the container in the same way as the outer getter does.
						var list_label_1 = new System.Collections.Generic.List<object>();
						var concurrentStack_label_1_disposal = new System.Collections.Concurrent.ConcurrentStack<object>();
						if( Disposed_214_2 )
							throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
						// The lambda takes no lock, so concurrent invocations each produce their
						// own object.
						try
						{
							System.Threading.Interlocked.Increment( ref resolutionCounter_214_6 );
							DeepL.Models.Browser.ITextTransformationRequest texttransformationRequest_864_0 = CreateITextTransformationRequest_886_3(shortcutText_864_0, concurrentStack_label_1_disposal, list_label_1);
							if( Disposed_214_2 )
								throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
							// Each successful invocation pushes one more stack onto
							// _disposal_214_5, so that stack grows with the number of requests
							// created.
							_disposal_214_5.Push(concurrentStack_label_1_disposal);
							Container_214_8.transientScopeDisposalLock_1_24.Wait();
							try
							{
								Container_214_8.transientScopeDisposal_1_23.AddRange(list_label_1);
							}
							finally
							{
								Container_214_8.transientScopeDisposalLock_1_24.Release();
							}
							return texttransformationRequest_864_0;
						}
						catch( Exception exception_label_864_0 )
						{
							// Inside the lambda, this still refers to the scope, so failures are
							// handled against the scope and not against the view model that holds
							// the delegate.
							throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( this, exception_label_864_0, concurrentStack_label_1_disposal, list_label_1 );
						}
						finally
						{
							System.Threading.Interlocked.Decrement( ref resolutionCounter_214_6 );
							MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
						}
					};
					// The delegate takes (int, nint, string) but forwards the values as (string,
					// int, nint). For example, func_865_2(3, handle, "abc") calls
					// CreateQuickTranslateShortcutText_887_5("abc", 3, handle, …). Keep the two
					// orders matched if either signature changes.
					System.Func<int, nint, string, DeepL.Models.Browser.QuickTranslateShortcutText> func_865_2 = (int32_865_0, intPtr_865_1, string_865_2) =>
					{
						var list_label_2 = new System.Collections.Generic.List<object>();
						var concurrentStack_label_2_disposal = new System.Collections.Concurrent.ConcurrentStack<object>();
						// This check runs when the delegate is invoked, not when it was created,
						// so a delegate kept past the scope's disposal fails here.
						if( Disposed_214_2 )
							throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.QuickTranslateShortcutText\" instance anymore.");
						try
						{
							System.Threading.Interlocked.Increment( ref resolutionCounter_214_6 );
							DeepL.Models.Browser.QuickTranslateShortcutText quicktranslateShortcutText_865_0 = CreateQuickTranslateShortcutText_887_5(string_865_2, int32_865_0, intPtr_865_1, concurrentStack_label_2_disposal, list_label_2);
							// Catches a disposal that happened while
							// CreateQuickTranslateShortcutText_887_5 was running. The new object
							// is then not returned and the catch below handles the throw.
							if( Disposed_214_2 )
								throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.QuickTranslateShortcutText\" instance anymore.");
							_disposal_214_5.Push(concurrentStack_label_2_disposal);
							Container_214_8.transientScopeDisposalLock_1_24.Wait();
							try
							{
								Container_214_8.transientScopeDisposal_1_23.AddRange(list_label_2);
							}
							finally
							{
								Container_214_8.transientScopeDisposalLock_1_24.Release();
							}
							return quicktranslateShortcutText_865_0;
						}
						catch( Exception exception_label_865_0 )
						{
							throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( this, exception_label_865_0, concurrentStack_label_2_disposal, list_label_2 );
						}
						finally
						{
							System.Threading.Interlocked.Decrement( ref resolutionCounter_214_6 );
							MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
						}
					};
					// Container-level services come from Container_214_8. The remaining
					// dependencies are scope instances resolved with the same IMiniDeepLViewModel
					// argument, while this getter holds its own lock.
					DeepL.ViewModels.Translator.TextTranslatorBridge textTranslatorBridge_132_0 = Container_214_8.GetContainerInstanceTextTranslatorBridge_132_0();
					DeepL.ViewModels.Translator.Browser.TranslationRequestHandler translationRequestHandler_62_0 = Container_214_8.GetContainerInstanceTranslationRequestHandler_62_0();
					DeepL.ViewModels.Translator.Browser.TextTranslatorViewModel textTranslatorViewModel_60_0 = Container_214_8.GetContainerInstanceTextTranslatorViewModel_60_0();
					// This is the same cached instance the copy view model receives, so both hold
					// one object.
					DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel quickTranslateTranslationViewModel_835_1 = GetScopeInstanceQuickTranslateTranslationViewModel_835_1(iMiniDeepLViewModel_837_0);
					DeepL.ViewModels.MiniDeepL.QuickTranslate.QuickTranslateMiniDeepLPageViewModel quickTranslateMiniDeepLPageViewModel_833_1 = GetScopeInstanceQuickTranslateMiniDeepLPageViewModel_833_1(iMiniDeepLViewModel_837_0);
					DeepL.ViewModels.MainWindow.ManageMainWindow manageMainWindow_51_0 = Container_214_8.GetContainerInstanceManageMainWindow_51_0();
					DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory quickTranslateTrackerFactory_862_1 = GetScopeInstanceQuickTranslateTrackerFactory_862_1(iMiniDeepLViewModel_837_0);
					DeepL.ViewModels.MiniDeepL.MiniDeepLLogger miniDeepLLogger_861_1 = GetScopeInstanceMiniDeepLLogger_861_1(iMiniDeepLViewModel_837_0);
					// The argument order must match QuickTranslateToWebViewModel's constructor:
					// the two factories come first and the scope argument comes last.
					DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb.QuickTranslateToWebViewModel quickTranslateToWebViewModel_837_0 = new DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb.QuickTranslateToWebViewModel(func_864_0, func_865_2, textTranslatorBridge_132_0, translationRequestHandler_62_0, textTranslatorViewModel_60_0, quickTranslateTranslationViewModel_835_1, quickTranslateMiniDeepLPageViewModel_833_1, manageMainWindow_51_0, quickTranslateTrackerFactory_862_1, miniDeepLLogger_861_1, iMiniDeepLViewModel_837_0);
					if( Disposed_214_2 )
						throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb.QuickTranslateToWebViewModel\" instance anymore.");
					// Registers only the outer call's stack. The lambdas' stacks are pushed
					// separately, each time a factory runs.
					_disposal_214_5.Push(concurrentStack_label_0_disposal);
					Container_214_8.transientScopeDisposalLock_1_24.Wait();
					try
					{
						Container_214_8.transientScopeDisposal_1_23.AddRange(list_label_0);
					}
					finally
					{
						Container_214_8.transientScopeDisposalLock_1_24.Release();
					}
					// Cached only after registration has succeeded. A failure leaves the field
					// null, so the next call builds again.
					_scopeInstanceFieldQuickTranslateToWebViewModel_214_69 = quickTranslateToWebViewModel_837_0;
				}
				catch( Exception exception_label_837_0 )
				{
					// Handles failures while building the dependencies or the view model.
					// Exceptions raised later inside the factories are handled by the lambdas' own
					// catch blocks.
					throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( this, exception_label_837_0, concurrentStack_label_0_disposal, list_label_0 );
				}
				finally
				{
					System.Threading.Interlocked.Decrement( ref resolutionCounter_214_6 );
					MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
				}
			}
			finally
			{
				scopeInstanceLock_214_70?.Release();
			}
			// The lock is no longer needed once the field holds the instance.
			_scopeInstanceLock_214_70 = null;
			return _scopeInstanceFieldQuickTranslateToWebViewModel_214_69;
		}
		/// <summary>
		/// Builds a factory object that holds two delegates, one for QuickTranslateReplaceViewModel
		/// and one for OnboardingQuickTranslateReplaceViewModel. The factory is cached per scope,
		/// while each delegate call creates a new view model.
		/// </summary>
		private DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModelFactory GetScopeInstanceQuickTranslateReplaceViewModelFactory_838_1(DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_838_0)
		{
			var list_label_0 = new System.Collections.Generic.List<object>();
			var concurrentStack_label_0_disposal = new System.Collections.Concurrent.ConcurrentStack<object>();
			var scopeInstanceLock_214_72 = _scopeInstanceLock_214_72;
			if( !(_scopeInstanceFieldQuickTranslateReplaceViewModelFactory_214_71 is null ) )
				return _scopeInstanceFieldQuickTranslateReplaceViewModelFactory_214_71;
			else
				scopeInstanceLock_214_72?.Wait();
			try
			{
				if( !(_scopeInstanceFieldQuickTranslateReplaceViewModelFactory_214_71 is null ) )
					return _scopeInstanceFieldQuickTranslateReplaceViewModelFactory_214_71;
				if( Disposed_214_2 )
					throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModelFactory\" instance anymore.");
				try
				{
					System.Threading.Interlocked.Increment( ref resolutionCounter_214_6 );
					// Parameterless factory. Each call increments and decrements the scope's
					// resolution counter around its own work and registers its own stack,
					// independently of the getter that created it.
					System.Func<DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModel> func_888_0 = () =>
					{
						var list_label_1 = new System.Collections.Generic.List<object>();
						var concurrentStack_label_1_disposal = new System.Collections.Concurrent.ConcurrentStack<object>();
						if( Disposed_214_2 )
							throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModel\" instance anymore.");
						try
						{
							System.Threading.Interlocked.Increment( ref resolutionCounter_214_6 );
							DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModel quicktranslateReplaceViewModel_888_1 = CreateQuickTranslateReplaceViewModel_888_2(concurrentStack_label_1_disposal, list_label_1);
							if( Disposed_214_2 )
								throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModel\" instance anymore.");
							_disposal_214_5.Push(concurrentStack_label_1_disposal);
							Container_214_8.transientScopeDisposalLock_1_24.Wait();
							try
							{
								Container_214_8.transientScopeDisposal_1_23.AddRange(list_label_1);
							}
							finally
							{
								Container_214_8.transientScopeDisposalLock_1_24.Release();
							}
							return quicktranslateReplaceViewModel_888_1;
						}
						catch( Exception exception_label_888_0 )
						{
							throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( this, exception_label_888_0, concurrentStack_label_1_disposal, list_label_1 );
						}
						finally
						{
							System.Threading.Interlocked.Decrement( ref resolutionCounter_214_6 );
							MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
						}
					};
					// Follows the same steps for the onboarding variant, with a new list and stack
					// on each call.
					System.Func<DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.OnboardingQuickTranslateReplaceViewModel> func_889_0 = () =>
					{
						var list_label_2 = new System.Collections.Generic.List<object>();
						var concurrentStack_label_2_disposal = new System.Collections.Concurrent.ConcurrentStack<object>();
						if( Disposed_214_2 )
							throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.OnboardingQuickTranslateReplaceViewModel\" instance anymore.");
						try
						{
							System.Threading.Interlocked.Increment( ref resolutionCounter_214_6 );
							DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.OnboardingQuickTranslateReplaceViewModel onboardingquicktranslateReplaceViewModel_889_1 = CreateOnboardingQuickTranslateReplaceViewModel_889_2(concurrentStack_label_2_disposal, list_label_2);
							if( Disposed_214_2 )
								throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.OnboardingQuickTranslateReplaceViewModel\" instance anymore.");
							_disposal_214_5.Push(concurrentStack_label_2_disposal);
							Container_214_8.transientScopeDisposalLock_1_24.Wait();
							try
							{
								Container_214_8.transientScopeDisposal_1_23.AddRange(list_label_2);
							}
							finally
							{
								Container_214_8.transientScopeDisposalLock_1_24.Release();
							}
							return onboardingquicktranslateReplaceViewModel_889_1;
						}
						catch( Exception exception_label_889_0 )
						{
							throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( this, exception_label_889_0, concurrentStack_label_2_disposal, list_label_2 );
						}
						finally
						{
							System.Threading.Interlocked.Decrement( ref resolutionCounter_214_6 );
							MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
						}
					};
					// The regular replace delegate is passed first and the onboarding delegate
					// second, matching the constructor's parameter order.
					DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModelFactory quickTranslateReplaceViewModelFactory_838_0 = new DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModelFactory(func_888_0, func_889_0);
					// Assigning the two delegates above builds no view models. They run only when
					// invoked, so this check covers just the factory's own construction.
					if( Disposed_214_2 )
						throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModelFactory\" instance anymore.");
					_disposal_214_5.Push(concurrentStack_label_0_disposal);
					Container_214_8.transientScopeDisposalLock_1_24.Wait();
					try
					{
						Container_214_8.transientScopeDisposal_1_23.AddRange(list_label_0);
					}
					finally
					{
						Container_214_8.transientScopeDisposalLock_1_24.Release();
					}
					// Cached after registration, as in the other getters.
					_scopeInstanceFieldQuickTranslateReplaceViewModelFactory_214_71 = quickTranslateReplaceViewModelFactory_838_0;
				}
				catch( Exception exception_label_838_0 )
				{
					throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( this, exception_label_838_0, concurrentStack_label_0_disposal, list_label_0 );
				}
				finally
				{
					System.Threading.Interlocked.Decrement( ref resolutionCounter_214_6 );
					MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
				}
			}
			finally
			{
				scopeInstanceLock_214_72?.Release();
			}
			// Cleared only on the success path, like the other lock fields.
			_scopeInstanceLock_214_72 = null;
			return _scopeInstanceFieldQuickTranslateReplaceViewModelFactory_214_71;
		}
		/// <summary>
		/// Builds the scope's single MiniDeepLBlockedForLegalReasonsViewModel from the scope
		/// argument and two container-level instances. Later calls return the cached object.
		/// </summary>
		private DeepL.ViewModels.MiniDeepL.MiniDeepLBlockedForLegalReasonsViewModel GetScopeInstanceMiniDeepLBlockedForLegalReasonsViewModel_839_1(DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_839_0)
		{
			var list_label_0 = new System.Collections.Generic.List<object>();
			var concurrentStack_label_0_disposal = new System.Collections.Concurrent.ConcurrentStack<object>();
			var scopeInstanceLock_214_74 = _scopeInstanceLock_214_74;
			if( !(_scopeInstanceFieldMiniDeepLBlockedForLegalReasonsViewModel_214_73 is null ) )
				return _scopeInstanceFieldMiniDeepLBlockedForLegalReasonsViewModel_214_73;
			else
				scopeInstanceLock_214_74?.Wait();
			try
			{
				if( !(_scopeInstanceFieldMiniDeepLBlockedForLegalReasonsViewModel_214_73 is null ) )
					return _scopeInstanceFieldMiniDeepLBlockedForLegalReasonsViewModel_214_73;
				if( Disposed_214_2 )
					throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLBlockedForLegalReasonsViewModel\" instance anymore.");
				try
				{
					System.Threading.Interlocked.Increment( ref resolutionCounter_214_6 );
					DeepL.ViewModels.Dialogs.DisplayExternalSites displayExternalSites_134_0 = Container_214_8.GetContainerInstanceDisplayExternalSites_134_0();
					MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_40_0 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
					// CurrentTextsViewModel is set through an object initializer, so it is
					// assigned only after the constructor returns and is not yet set while the
					// constructor runs.
					DeepL.ViewModels.MiniDeepL.MiniDeepLBlockedForLegalReasonsViewModel minideepLBlockedForLegalReasonsViewModel_839_0 = new DeepL.ViewModels.MiniDeepL.MiniDeepLBlockedForLegalReasonsViewModel(iMiniDeepLViewModel_839_0, displayExternalSites_134_0){CurrentTextsViewModel = currentTextsViewModel_40_0};
					// Catches a disposal that happened while the two container instances or the
					// view model were being obtained.
					if( Disposed_214_2 )
						throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLBlockedForLegalReasonsViewModel\" instance anymore.");
					_disposal_214_5.Push(concurrentStack_label_0_disposal);
					Container_214_8.transientScopeDisposalLock_1_24.Wait();
					try
					{
						Container_214_8.transientScopeDisposal_1_23.AddRange(list_label_0);
					}
					finally
					{
						Container_214_8.transientScopeDisposalLock_1_24.Release();
					}
					_scopeInstanceFieldMiniDeepLBlockedForLegalReasonsViewModel_214_73 = minideepLBlockedForLegalReasonsViewModel_839_0;
				}
				catch( Exception exception_label_839_0 )
				{
					// Failure handling is the same as in the getters above: the utility's returned
					// exception replaces the original.
					throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( this, exception_label_839_0, concurrentStack_label_0_disposal, list_label_0 );
				}
				finally
				{
					System.Threading.Interlocked.Decrement( ref resolutionCounter_214_6 );
					MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
				}
			}
			finally
			{
				scopeInstanceLock_214_74?.Release();
			}
			// Dropped after the first successful build. Later calls take the lock-free return at
			// the top.
			_scopeInstanceLock_214_74 = null;
			return _scopeInstanceFieldMiniDeepLBlockedForLegalReasonsViewModel_214_73;
		}
	}
}
