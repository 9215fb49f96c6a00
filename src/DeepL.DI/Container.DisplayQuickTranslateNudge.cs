/*
 * Lazily builds and caches four container-wide objects: a quick-translate nudge display wrapper, a
 * voice service, a write differ and a quick-write statistic sender, each kept in its own field
 * once made. Every getter follows the same double-checked sequence: an unlocked read of the cached
 * field, a wait on that getter's own lock, a second read, and a disposal check before and after
 * construction. During a build, a shared resolution counter is raised and lowered, and the build's
 * disposal stack and deferred-disposal list are registered with the container's shared collections
 * before the instance is stored. The nudge and voice getters also hand out factory delegates that
 * repeat these disposal checks and registration on every later call and build a fresh object each
 * time instead of caching it.
 */
#pragma warning disable 1591
#nullable enable
#pragma warning restore 219, 414
// -------------------------------------------------------
//
// This code was created by MrMeeseeks.DIE.Generator.
//
// Any changes to this file will be lost when the code is regenerated.
//
// -------------------------------------------------------
namespace DeepL.DI
{
    internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, global::System.IAsyncDisposable, global::System.IDisposable, global::DeepL.DI.Container.ITransientScope_1_27
    {
        /// <summary>
        /// Returns the single cached nudge wrapper, building it on first call from a display
        /// factory and the dispatcher scheduler owner. Callers that race on the first call all get
        /// the same object, because the build happens under the instance lock and the field is read
        /// again there.
        /// </summary>
        private global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.DisplayQuickTranslateNudge GetContainerInstanceDisplayQuickTranslateNudge_824_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_824_0)
        {
            // Deferred-disposal list for this build. On success its contents are appended to
            // transientScopeDisposal_1_23, and on failure it goes to the exception helper together
            // with the stack below.
            global::System.Collections.Generic.List<object> deferDisposal_824_1 = new global::System.Collections.Generic.List<object>();
            // Disposal stack for this build. It is pushed whole onto _disposal_1_5 after
            // construction succeeds, so it stays one unit in the container's collection rather
            // than being merged item by item.
            global::System.Collections.Concurrent.ConcurrentStack<object> disposalStack_824_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // Fast path: once the field is set, it is returned before any lock or disposal check.
            // A cached instance is therefore handed out even after the container reports itself
            // disposed.
            if (this._containerInstanceFieldDisplayQuickTranslateNudge_1_614 is not null)
            {
                return this._containerInstanceFieldDisplayQuickTranslateNudge_1_614;
            }
            else
            {
                // The lock is copied to a local first because the field is set to null after a
                // successful build. The copy keeps Wait and the Release in the finally paired on
                // the same object, even if another caller clears the field in between.
                var containerInstanceLock_1_615 = this._containerInstanceLock_1_615;
                // The null-conditional call lets a caller proceed without waiting once the lock
                // field has been cleared. Such a caller then finds the instance at the second
                // check.
                containerInstanceLock_1_615?.Wait();
                try
                {
                    // Second check under the lock. A thread that waited while another thread built
                    // the instance returns that instance here instead of building a second one,
                    // and the outer finally still releases the lock on this return.
                    if (this._containerInstanceFieldDisplayQuickTranslateNudge_1_614 is not null)
                    {
                        return this._containerInstanceFieldDisplayQuickTranslateNudge_1_614;
                    }
                    else
                    {
                        // Refuses to start a build once the container is disposed. This throw
                        // comes before the try, so the counter is not raised and not lowered, but
                        // the outer finally still releases the lock.
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.DisplayQuickTranslateNudge\" instance anymore.");
                        }
                        try
                        {
                            // Raises the count of resolutions in progress. The matching decrement
                            // is in the finally below, so every exit from this try lowers it
                            // exactly once.
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            // Factory passed to the nudge wrapper in place of a ready display.
                            // Each invocation builds a new display with its own disposal stack and
                            // list, and the result is never cached. The delegate runs whenever the
                            // wrapper calls it, outside the instance lock, so it repeats the
                            // disposal checks and counter handling itself.
                            global::System.Func<global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeDisplay> func_824_2 = () =>
                            {
                                global::System.Collections.Generic.List<object> deferDisposal_824_2 = new global::System.Collections.Generic.List<object>();
                                global::System.Collections.Concurrent.ConcurrentStack<object> disposalStack_824_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                // Checked at call time, because the delegate can be invoked long
                                // after the wrapper was built, including after disposal has begun.
                                if (this.Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeDisplay\" instance anymore.");
                                }
                                try
                                {
                                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                    // The nested creation receives this invocation's stack and
                                    // list, so anything disposable it builds is recorded there and
                                    // not in the wrapper build's collections.
                                    global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeDisplay instance_824_4 = this.CreateQuickTranslateNudgeDisplay_868_2(disposalStack_824_2, deferDisposal_824_2);
                                    // Disposal may begin while the display is being constructed.
                                    // Throwing here lands in the catch below, which passes the
                                    // just-filled stack and list to the exception helper instead
                                    // of registering them.
                                    if (this.Disposed_1_2)
                                    {
                                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeDisplay\" instance anymore.");
                                    }
                                    else
                                    {
                                        // On success the display's stack is pushed onto the
                                        // container's shared collection, one push per invocation.
                                        // Its deferred list is appended while
                                        // transientScopeDisposalLock_1_24 is held, so concurrent
                                        // resolutions do not add to the shared list at the same
                                        // time.
                                        this._disposal_1_5.Push(disposalStack_824_2);
                                        this.transientScopeDisposalLock_1_24.Wait();
                                        try
                                        {
                                            this.transientScopeDisposal_1_23.AddRange(deferDisposal_824_2);
                                        }
                                        finally
                                        {
                                            this.transientScopeDisposalLock_1_24.Release();
                                        }
                                        return instance_824_4;
                                    }
                                }
                                catch (global::System.Exception e)
                                {
                                    // Any failure, including the disposal throws above, goes to
                                    // DisposeExceptionHandlingSyncOnly_0_19 with this invocation's
                                    // stack and list, and the exception it returns is thrown to
                                    // whoever invoked the delegate.
                                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack_824_2, deferDisposal_824_2);
                                }
                                finally
                                {
                                    // Lowers the in-progress count, then passes the disposed flag,
                                    // the counter and releaseDisposeAsync_1_22 to
                                    // ReleaseDisposeAsync_0_21. Because this is a finally, that
                                    // helper is called after every invocation ends, whether it
                                    // succeeded or not.
                                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                }
                            }
                            ;
                            // The dispatcher scheduler owner comes from its own getter and is
                            // given to the wrapper as its main-scheduler dependency.
                            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_824_3 = this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                            // Only the factory is passed, so constructing the wrapper creates no
                            // display. A display exists only once the wrapper invokes the
                            // delegate.
                            global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.DisplayQuickTranslateNudge instance_824_5 = new global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.DisplayQuickTranslateNudge(func_824_2, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_824_3);
                            // Checked again after construction. If disposal began during the
                            // build, the wrapper is not cached and the catch below handles this
                            // build's collections.
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.DisplayQuickTranslateNudge\" instance anymore.");
                            }
                            else
                            {
                                // Registration happens before the field is written. A caller on
                                // the unlocked fast path can therefore see the instance only after
                                // its stack and list have been added to the container's
                                // collections.
                                this._disposal_1_5.Push(disposalStack_824_1);
                                this.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    // Appending to the shared list is guarded by the same
                                    // transient-scope lock that the factories use, so a build and
                                    // a factory invocation never append at once.
                                    this.transientScopeDisposal_1_23.AddRange(deferDisposal_824_1);
                                }
                                finally
                                {
                                    this.transientScopeDisposalLock_1_24.Release();
                                }
                                // Publishes the instance. From here on, both the unlocked check
                                // and the locked check return it.
                                this._containerInstanceFieldDisplayQuickTranslateNudge_1_614 = instance_824_5;
                            }
                        }
                        catch (global::System.Exception e)
                        {
                            // Failures go through DisposeExceptionHandlingSyncOnly_0_19 with this
                            // build's stack and list. The field stays null and the lock field
                            // stays set, so a later call attempts the build again under the same
                            // lock.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack_824_1, deferDisposal_824_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                            // The helper is called after the decrement, so it sees the count
                            // without this resolution.
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }
                }
                finally
                {
                    // Runs on every exit from the locked section, including the early return at
                    // the second check and every exception. A waiting caller is therefore never
                    // left blocked by this one.
                    containerInstanceLock_1_615?.Release();
                }
            }
            // Reached only when this call built and stored the instance, because the early returns
            // leave before it and failures throw. Clearing the lock field lets later callers skip
            // the wait entirely, while threads already blocked hold their local copy and are
            // released normally.
            this._containerInstanceLock_1_615 = null;
            // After a successful build here, the field and the local instance are the same object.
            return this._containerInstanceFieldDisplayQuickTranslateNudge_1_614;
        }
        
        /// <summary>
        /// Returns the cached voice service, built on first call from the gRPC client and four
        /// session factories. It uses the same locked build, disposal checks and registration as
        /// the nudge getter, and its request argument is used only to resolve the client.
        /// </summary>
        private global::DeepL.Rpc.Voice.VoiceService GetContainerInstanceVoiceService_831_1(global::DeepL.Models.Voice.AudioTranslation.AudioTranslationRequest audioTranslationRequest_831_0)
        {
            global::System.Collections.Generic.List<object> deferDisposal_831_1 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> disposalStack_831_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // A non-null field is returned without waiting or checking disposal.
            if (this._containerInstanceFieldVoiceService_1_616 is not null)
            {
                return this._containerInstanceFieldVoiceService_1_616;
            }
            else
            {
                // This getter has its own lock field, so building the voice service never waits on
                // a build of any other cached object in this file.
                var containerInstanceLock_1_617 = this._containerInstanceLock_1_617;
                containerInstanceLock_1_617?.Wait();
                try
                {
                    if (this._containerInstanceFieldVoiceService_1_616 is not null)
                    {
                        return this._containerInstanceFieldVoiceService_1_616;
                    }
                    else
                    {
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Voice.VoiceService\" instance anymore.");
                        }
                        try
                        {
                            // The counter is raised before the client is resolved, so that nested
                            // resolution also happens while this build counts as in progress.
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            // The client comes from its own getter and receives this method's
                            // request. Since the service is cached, only the request given on the
                            // first successful call reaches the client through this line.
                            global::DeepL.Rpc.Voice.Grpc.VoiceGrpcClient voiceGrpcClient_831_2 = this.GetContainerInstanceVoiceGrpcClient_854_1(audioTranslationRequest_831_0);
                            // Voice-session factory. The delegate takes the session id first, but
                            // CreateIVoiceSession_869_5 takes the duplex stream first, so the
                            // arguments are reordered in the call below. Keep this mapping if
                            // either signature changes.
                            global::System.Func<global::DeepL.Models.Voice.VoiceSessionId, global::DeepL.Rpc.Voice.Grpc.VoiceDuplexStream, global::DeepL.Rpc.Voice.Grpc.VoiceInformationStream, global::DeepL.Models.Voice.IVoiceSession> func_831_5 = (global::DeepL.Models.Voice.VoiceSessionId voiceSessionId_855_0, global::DeepL.Rpc.Voice.Grpc.VoiceDuplexStream voiceDuplexStream_855_1, global::DeepL.Rpc.Voice.Grpc.VoiceInformationStream voiceInformationStream_855_2) =>
                            {
                                global::System.Collections.Generic.List<object> deferDisposal_855_2 = new global::System.Collections.Generic.List<object>();
                                global::System.Collections.Concurrent.ConcurrentStack<object> disposalStack_855_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                // Each factory checks disposal before doing any work, because it
                                // can be invoked long after the service was cached.
                                if (this.Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.IVoiceSession\" instance anymore.");
                                }
                                try
                                {
                                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                    // The new session's disposables are recorded in this
                                    // invocation's own stack and list, separate from the service
                                    // build's collections.
                                    global::DeepL.Models.Voice.IVoiceSession instance_855_3 = this.CreateIVoiceSession_869_5(voiceDuplexStream_855_1, voiceSessionId_855_0, voiceInformationStream_855_2, disposalStack_855_2, deferDisposal_855_2);
                                    // A disposal that starts during session construction sends the
                                    // new session down the catch path instead of registering it.
                                    if (this.Disposed_1_2)
                                    {
                                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.IVoiceSession\" instance anymore.");
                                    }
                                    else
                                    {
                                        // One stack is pushed per created session, so the
                                        // container's disposal collection grows by one entry for
                                        // every successful factory call. For example, three calls
                                        // add three stacks.
                                        this._disposal_1_5.Push(disposalStack_855_2);
                                        this.transientScopeDisposalLock_1_24.Wait();
                                        try
                                        {
                                            this.transientScopeDisposal_1_23.AddRange(deferDisposal_855_2);
                                        }
                                        finally
                                        {
                                            this.transientScopeDisposalLock_1_24.Release();
                                        }
                                        return instance_855_3;
                                    }
                                }
                                catch (global::System.Exception e)
                                {
                                    // Exceptions from session creation reach the code that invoked
                                    // the factory, not this getter, because the delegate runs
                                    // later.
                                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack_855_2, deferDisposal_855_2);
                                }
                                finally
                                {
                                    // This finally also runs when the session is returned
                                    // normally, so the count drops as soon as the delegate
                                    // finishes.
                                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                }
                            }
                            ;
                            // Transcription-session factory: a stream goes in and a new session
                            // comes out, with the same per-call disposal handling as the
                            // voice-session factory.
                            global::System.Func<global::DeepL.Rpc.Voice.Grpc.VoiceTranscriptionStream, global::DeepL.Models.Voice.IVoiceTranscriptionSession> func_831_6 = (global::DeepL.Rpc.Voice.Grpc.VoiceTranscriptionStream voiceTranscriptionStream_856_0) =>
                            {
                                global::System.Collections.Generic.List<object> deferDisposal_856_1 = new global::System.Collections.Generic.List<object>();
                                global::System.Collections.Concurrent.ConcurrentStack<object> disposalStack_856_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                if (this.Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.IVoiceTranscriptionSession\" instance anymore.");
                                }
                                try
                                {
                                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                    // Passes the stream and this invocation's collections to
                                    // CreateIVoiceTranscriptionSession_870_3.
                                    global::DeepL.Models.Voice.IVoiceTranscriptionSession instance_856_3 = this.CreateIVoiceTranscriptionSession_870_3(voiceTranscriptionStream_856_0, disposalStack_856_1, deferDisposal_856_1);
                                    if (this.Disposed_1_2)
                                    {
                                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.IVoiceTranscriptionSession\" instance anymore.");
                                    }
                                    else
                                    {
                                        // Registration happens only after the post-construction
                                        // disposal check passes, so a session built during
                                        // disposal is never added to the shared collections.
                                        this._disposal_1_5.Push(disposalStack_856_1);
                                        this.transientScopeDisposalLock_1_24.Wait();
                                        try
                                        {
                                            // Appending under the shared lock keeps the list
                                            // consistent when several factories, or a factory and
                                            // a cached build, run at the same time.
                                            this.transientScopeDisposal_1_23.AddRange(deferDisposal_856_1);
                                        }
                                        finally
                                        {
                                            this.transientScopeDisposalLock_1_24.Release();
                                        }
                                        return instance_856_3;
                                    }
                                }
                                catch (global::System.Exception e)
                                {
                                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack_856_1, deferDisposal_856_1);
                                }
                                finally
                                {
                                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                }
                            }
                            ;
                            // Translation-session factory. It has the same structure as the
                            // transcription factory and differs only in its stream type and create
                            // method.
                            global::System.Func<global::DeepL.Rpc.Voice.Grpc.VoiceTranslationStream, global::DeepL.Models.Voice.IVoiceTranslationSession> func_831_7 = (global::DeepL.Rpc.Voice.Grpc.VoiceTranslationStream voiceTranslationStream_857_0) =>
                            {
                                global::System.Collections.Generic.List<object> deferDisposal_857_1 = new global::System.Collections.Generic.List<object>();
                                global::System.Collections.Concurrent.ConcurrentStack<object> disposalStack_857_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                if (this.Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.IVoiceTranslationSession\" instance anymore.");
                                }
                                try
                                {
                                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                    // The stream and this invocation's own stack and list go to
                                    // CreateIVoiceTranslationSession_871_3.
                                    global::DeepL.Models.Voice.IVoiceTranslationSession instance_857_3 = this.CreateIVoiceTranslationSession_871_3(voiceTranslationStream_857_0, disposalStack_857_1, deferDisposal_857_1);
                                    if (this.Disposed_1_2)
                                    {
                                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.IVoiceTranslationSession\" instance anymore.");
                                    }
                                    else
                                    {
                                        this._disposal_1_5.Push(disposalStack_857_1);
                                        this.transientScopeDisposalLock_1_24.Wait();
                                        try
                                        {
                                            this.transientScopeDisposal_1_23.AddRange(deferDisposal_857_1);
                                        }
                                        finally
                                        {
                                            this.transientScopeDisposalLock_1_24.Release();
                                        }
                                        return instance_857_3;
                                    }
                                }
                                catch (global::System.Exception e)
                                {
                                    // The exception helper receives only this invocation's
                                    // collections, so a failed translation session does not affect
                                    // what earlier sessions registered.
                                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack_857_1, deferDisposal_857_1);
                                }
                                finally
                                {
                                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                }
                            }
                            ;
                            // Audio-input-session factory, the last of the four delegates stored
                            // on the service.
                            global::System.Func<global::DeepL.Rpc.Voice.Grpc.VoiceAudioStream, global::DeepL.Models.Voice.IVoiceAudioInputSession> func_831_8 = (global::DeepL.Rpc.Voice.Grpc.VoiceAudioStream voiceAudioStream_858_0) =>
                            {
                                global::System.Collections.Generic.List<object> deferDisposal_858_1 = new global::System.Collections.Generic.List<object>();
                                global::System.Collections.Concurrent.ConcurrentStack<object> disposalStack_858_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                if (this.Disposed_1_2)
                                {
                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.IVoiceAudioInputSession\" instance anymore.");
                                }
                                try
                                {
                                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                    // CreateIVoiceAudioInputSession_872_3 records the session's
                                    // disposables in this invocation's stack and list.
                                    global::DeepL.Models.Voice.IVoiceAudioInputSession instance_858_3 = this.CreateIVoiceAudioInputSession_872_3(voiceAudioStream_858_0, disposalStack_858_1, deferDisposal_858_1);
                                    if (this.Disposed_1_2)
                                    {
                                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.IVoiceAudioInputSession\" instance anymore.");
                                    }
                                    else
                                    {
                                        this._disposal_1_5.Push(disposalStack_858_1);
                                        this.transientScopeDisposalLock_1_24.Wait();
                                        try
                                        {
                                            // Appended under the shared transient-scope lock, like
                                            // every other deferred list in this file.
                                            this.transientScopeDisposal_1_23.AddRange(deferDisposal_858_1);
                                        }
                                        finally
                                        {
                                            this.transientScopeDisposalLock_1_24.Release();
                                        }
                                        return instance_858_3;
                                    }
                                }
                                catch (global::System.Exception e)
                                {
                                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack_858_1, deferDisposal_858_1);
                                }
                                finally
                                {
                                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                }
                            }
                            ;
                            // Built with an object initializer, so the properties are assigned
                            // after the parameterless constructor runs. The factories are stored
                            // and not invoked, so no session exists yet when the service is
                            // cached.
                            global::DeepL.Rpc.Voice.VoiceService instance_831_9 = new global::DeepL.Rpc.Voice.VoiceService
                            {
                                VoiceGrpcClient = voiceGrpcClient_831_2,
                                VoiceSessionFactory = func_831_5,
                                VoiceTranscriptionSessionFactory = func_831_6,
                                VoiceTranslationSessionFactory = func_831_7,
                                VoiceAudioInputSessionFactory = func_831_8
                            }
                            ;
                            // If disposal began while the client was being resolved or the service
                            // was being built, the service is not cached, and the catch hands this
                            // build's collections to the exception helper.
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Voice.VoiceService\" instance anymore.");
                            }
                            else
                            {
                                // Because the service is cached, this push happens once for the
                                // service itself, while the factories push a stack for each
                                // session they create.
                                this._disposal_1_5.Push(disposalStack_831_1);
                                this.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.transientScopeDisposal_1_23.AddRange(deferDisposal_831_1);
                                }
                                finally
                                {
                                    this.transientScopeDisposalLock_1_24.Release();
                                }
                                // Stored only after registration, so a fast-path reader never
                                // receives a service whose build collections are not yet
                                // registered.
                                this._containerInstanceFieldVoiceService_1_616 = instance_831_9;
                            }
                        }
                        catch (global::System.Exception e)
                        {
                            // On failure the field stays null and the lock field stays set, so the
                            // next call repeats the whole build, including the call to the client
                            // getter.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack_831_1, deferDisposal_831_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }
                }
                finally
                {
                    // Releases the captured local copy, which stays paired with the Wait above
                    // whatever happens to the field.
                    containerInstanceLock_1_617?.Release();
                }
            }
            // Cleared only after this call stored the service. Later callers find the field set
            // and never reach the lock.
            this._containerInstanceLock_1_617 = null;
            return this._containerInstanceFieldVoiceService_1_616;
        }
        
        /// <summary>
        /// Returns the cached write differ, built on first call from a text differ, a scoped logger
        /// and a theme-colors wrapper. It follows the same build, disposal and registration steps
        /// as the getters above.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.QuickWrite.Diff.WriteDiffer GetContainerInstanceWriteDiffer_848_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_848_0)
        {
            global::System.Collections.Generic.List<object> deferDisposal_848_1 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> disposalStack_848_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // The cached differ is returned without waiting, even after disposal.
            if (this._containerInstanceFieldWriteDiffer_1_618 is not null)
            {
                return this._containerInstanceFieldWriteDiffer_1_618;
            }
            else
            {
                var containerInstanceLock_1_619 = this._containerInstanceLock_1_619;
                // Waits on this getter's own lock, which is null after the first successful build.
                containerInstanceLock_1_619?.Wait();
                try
                {
                    // A caller that waited while another caller built the differ returns that
                    // result here.
                    if (this._containerInstanceFieldWriteDiffer_1_618 is not null)
                    {
                        return this._containerInstanceFieldWriteDiffer_1_618;
                    }
                    else
                    {
                        // Checked before any dependency is resolved, so no getter below runs once
                        // the container is disposed.
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Diff.WriteDiffer\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            // The text differ comes from a container getter and the logger from a
                            // scope getter, and both receive the view-model argument. Because the
                            // differ is cached, only the view model passed on the first successful
                            // build reaches them through these lines.
                            global::DeepL.Utilities.Text.TextDiffer textDiffer_848_2 = this.GetContainerInstanceTextDiffer_882_1(iMiniDeepLViewModel_848_0);
                            global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger miniDeepLLogger_848_3 = this.GetScopeInstanceMiniDeepLLogger_883_1(iMiniDeepLViewModel_848_0);
                            // A new theme-colors object wraps the container's theming view model.
                            // Because the differ is cached, this wrapper is created once for each
                            // successful build.
                            global::DeepL.ViewModels.Theming.IUiThemeColors uiThemeColors_848_4 = new global::DeepL.ViewModels.Theming.UiThemeColors((global::DeepL.ViewModels.Theming.IUiThemingViewModel)this.GetContainerInstanceUiThemingViewModel_139_0());
                            // The concrete dependencies from the getters above are cast to the
                            // interface types that the differ's constructor takes.
                            global::DeepL.ViewModels.MiniDeepL.QuickWrite.Diff.WriteDiffer instance_848_5 = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.Diff.WriteDiffer((global::DeepL.Utilities.Text.ITextDiffer)textDiffer_848_2, (global::DeepL.ViewModels.MiniDeepL.IMiniDeepLLogger)miniDeepLLogger_848_3, uiThemeColors_848_4);
                            // Disposal may have started while the three dependencies were being
                            // resolved. In that case the differ is dropped and the exception path
                            // runs.
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Diff.WriteDiffer\" instance anymore.");
                            }
                            else
                            {
                                // The build's stack is pushed and its list appended before the
                                // field is written, the same order as in the other getters.
                                this._disposal_1_5.Push(disposalStack_848_1);
                                this.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.transientScopeDisposal_1_23.AddRange(deferDisposal_848_1);
                                }
                                finally
                                {
                                    this.transientScopeDisposalLock_1_24.Release();
                                }
                                // Once stored, the differ is returned to every later caller of
                                // this getter.
                                this._containerInstanceFieldWriteDiffer_1_618 = instance_848_5;
                            }
                        }
                        catch (global::System.Exception e)
                        {
                            // The field stays null after a failure, so the next call rebuilds the
                            // differ and resolves its dependencies again.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack_848_1, deferDisposal_848_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                            // Decrement first, then the release helper, so the helper sees this
                            // build as finished.
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }
                }
                finally
                {
                    // Released on every exit path, so a failed build does not leave other callers
                    // blocked.
                    containerInstanceLock_1_619?.Release();
                }
            }
            // Reached only after a successful build by this call, so the lock is dropped once the
            // differ exists.
            this._containerInstanceLock_1_619 = null;
            return this._containerInstanceFieldWriteDiffer_1_618;
        }
        
        /// <summary>
        /// Returns the cached statistic sender, whose only dependency is the container's event
        /// aggregator passed as an event publisher. It uses the same double-checked build as the
        /// other getters.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender GetContainerInstanceQuickWriteStatisticSender_849_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_849_0)
        {
            global::System.Collections.Generic.List<object> deferDisposal_849_1 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> disposalStack_849_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // The fast path returns a sender that is already stored, without locking.
            if (this._containerInstanceFieldQuickWriteStatisticSender_1_620 is not null)
            {
                return this._containerInstanceFieldQuickWriteStatisticSender_1_620;
            }
            else
            {
                var containerInstanceLock_1_621 = this._containerInstanceLock_1_621;
                // Another caller may be building the sender. Waiting here prevents a second sender
                // from being created.
                containerInstanceLock_1_621?.Wait();
                try
                {
                    // Re-read under the lock, so a caller that waited returns the sender the other
                    // caller stored.
                    if (this._containerInstanceFieldQuickWriteStatisticSender_1_620 is not null)
                    {
                        return this._containerInstanceFieldQuickWriteStatisticSender_1_620;
                    }
                    else
                    {
                        // No sender is built once the container is disposed, although a sender
                        // that is already cached is still returned above.
                        if (this.Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            // The aggregator is cast to IEventPublisher, so the sender's
                            // constructor receives it only through that interface.
                            global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender instance_849_2 = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender((global::DeepL.Utilities.Events.IEventPublisher)this.GetContainerInstanceEventAggregator_61_0());
                            // Disposal can begin while the aggregator is being resolved. This
                            // check keeps a sender built in that window from being cached.
                            if (this.Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender\" instance anymore.");
                            }
                            else
                            {
                                // Registration mirrors the other getters: push the stack, then
                                // append the deferred list while holding the transient-scope lock.
                                this._disposal_1_5.Push(disposalStack_849_1);
                                this.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.transientScopeDisposal_1_23.AddRange(deferDisposal_849_1);
                                }
                                finally
                                {
                                    this.transientScopeDisposalLock_1_24.Release();
                                }
                                // Stored last, so the fast path only ever returns a fully
                                // registered sender.
                                this._containerInstanceFieldQuickWriteStatisticSender_1_620 = instance_849_2;
                            }
                        }
                        catch (global::System.Exception e)
                        {
                            // Failures pass this build's stack and list to
                            // DisposeExceptionHandlingSyncOnly_0_19, and the exception it returns
                            // is thrown to the caller.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposalStack_849_1, deferDisposal_849_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                            // Runs after every build attempt, paired with the increment at the top
                            // of the try.
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }
                }
                finally
                {
                    // Releases the same lock object this call waited on, even if the field has
                    // since been cleared.
                    containerInstanceLock_1_621?.Release();
                }
            }
            // Cleared after a successful build so that later callers never wait.
            this._containerInstanceLock_1_621 = null;
            // Returns the sender stored by this call.
            return this._containerInstanceFieldQuickWriteStatisticSender_1_620;
        }
    }
}
#pragma warning restore 219, 414
