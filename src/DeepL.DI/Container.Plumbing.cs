// The runtime plumbing of the generated container that was not shipped with the fragments beside it: disposal state,
// the instance locks, the scope marker interfaces, Dispose/DisposeAsync, the constructor, DIE_CreateContainer with the
// initialized instances, and the four create functions of the configuration ([CreateFunction]). Written in the
// generator's style; the inner functions they call (CreateApp_22_2 ...) are generated ones.
#nullable enable
namespace DeepL.DI;

internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
{
    /// <summary>
    /// Marker interface with no members; it matters only through type tests or generic constraints,
    /// never through calls.
    /// </summary>
    internal interface IScope_1_25
    {
    }

    /// <summary>
    /// Also a member-less marker. The container lists it among its own interfaces, so any check for
    /// ITransientScope_1_27 also matches the container itself.
    /// </summary>
    internal interface ITransientScope_1_27
    {
    }

    /// <summary>
    /// Any non-zero value counts as disposed. In this code only Dispose and DisposeAsync write it
    /// directly, setting it to 1 with Interlocked.Exchange. The create functions read it before and
    /// after building.
    /// </summary>
    private bool Disposed_1_2 => _disposed_1_0 is not 0;
    private readonly global::System.Collections.Concurrent.ConcurrentBag<global::System.IDisposable> concurrentBag_1_3 = new();
    private readonly global::System.Collections.Concurrent.ConcurrentBag<global::System.IAsyncDisposable> concurrentBag_1_4 = new();
    /// <summary>
    /// Each successful resolution pushes its own stack of created objects here as one entry, so the
    /// objects of one resolution stay together. Being a stack, the latest resolution's entry is
    /// popped first. A resolution that fails, or that finds the container disposed, never pushes
    /// its entry; its objects go to the exception handler instead.
    /// </summary>
    private readonly global::System.Collections.Concurrent.ConcurrentStack<global::System.Collections.Concurrent.ConcurrentStack<object>> _disposal_1_5 = new();
    /// <summary>
    /// DisposeAsync awaits this task instead of spinning.
    /// DisposeUtility_0_0.ReleaseDisposeAsync_0_21 receives it together with the disposal flag and
    /// the resolution counter. It is created with default options, so the code after the await in
    /// DisposeAsync can run inline on the thread that completes it.
    /// </summary>
    private readonly global::System.Threading.Tasks.TaskCompletionSource<int> releaseDisposeAsync_1_22 = new();
    /// <summary>
    /// A plain List with no thread safety of its own. Every write here happens between
    /// transientScopeDisposalLock_1_24.Wait() and Release(), and any new access has to keep that
    /// rule.
    /// </summary>
    private readonly global::System.Collections.Generic.List<object> transientScopeDisposal_1_23 = new();
    /// <summary>
    /// Initial count 1, so it admits one holder at a time and serves as the lock for
    /// transientScopeDisposal_1_23.
    /// </summary>
    private readonly global::System.Threading.SemaphoreSlim transientScopeDisposalLock_1_24 = new(1);
    /// <summary>
    /// Initial count 1: the first Wait passes at once, and later callers wait until Release. It is
    /// declared nullable, so code using it must allow for null.
    /// </summary>
    private global::System.Threading.SemaphoreSlim? _scopeInstanceLock_1_631 = new(1);
    /// <summary>
    /// Every field below has the same shape: one semaphore each, starting with count 1 so it admits
    /// a single holder at a time. They are independent, so holding one never blocks another.
    /// </summary>
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_311 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_29 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_31 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_91 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_93 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_95 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_97 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_99 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_169 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_171 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_173 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_201 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_203 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_205 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_207 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_209 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_263 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_265 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_267 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_269 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_271 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_273 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_275 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_277 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_279 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_33 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_35 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_37 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_39 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_41 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_43 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_45 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_47 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_49 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_51 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_53 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_55 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_57 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_59 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_61 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_63 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_65 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_67 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_69 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_71 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_73 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_75 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_77 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_79 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_81 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_83 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_85 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_87 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_89 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_101 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_103 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_105 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_107 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_109 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_111 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_113 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_115 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_117 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_119 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_121 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_123 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_125 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_127 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_129 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_131 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_133 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_135 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_137 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_139 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_141 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_143 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_145 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_147 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_149 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_151 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_153 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_155 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_157 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_159 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_161 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_163 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_165 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_167 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_175 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_177 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_179 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_181 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_183 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_185 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_187 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_189 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_191 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_193 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_195 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_197 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_199 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_211 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_213 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_215 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_217 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_219 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_221 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_223 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_225 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_227 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_229 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_231 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_233 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_235 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_237 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_239 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_241 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_243 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_245 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_247 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_249 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_251 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_253 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_255 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_257 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_259 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_261 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_281 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_283 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_285 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_287 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_289 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_291 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_293 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_295 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_297 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_299 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_301 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_303 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_305 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_307 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_309 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_313 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_315 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_317 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_319 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_321 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_323 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_325 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_327 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_329 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_331 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_333 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_335 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_337 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_339 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_341 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_343 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_345 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_347 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_349 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_351 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_353 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_355 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_357 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_359 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_361 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_363 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_365 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_367 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_369 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_371 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_373 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_375 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_377 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_379 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_381 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_383 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_385 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_387 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_389 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_391 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_393 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_395 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_397 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_399 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_401 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_403 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_405 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_407 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_409 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_411 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_413 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_415 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_417 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_419 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_421 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_423 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_425 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_427 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_429 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_431 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_433 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_447 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_449 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_451 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_453 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_455 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_457 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_459 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_461 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_463 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_465 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_467 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_469 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_471 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_473 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_475 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_477 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_479 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_481 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_483 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_485 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_487 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_489 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_491 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_493 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_495 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_497 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_499 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_501 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_503 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_505 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_507 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_509 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_511 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_513 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_515 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_517 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_519 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_521 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_523 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_525 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_527 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_529 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_531 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_533 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_535 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_537 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_539 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_541 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_543 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_545 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_547 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_549 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_551 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_553 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_555 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_557 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_559 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_561 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_563 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_565 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_567 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_569 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_571 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_573 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_575 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_577 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_579 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_581 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_583 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_585 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_587 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_589 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_591 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_593 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_595 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_597 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_599 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_601 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_603 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_605 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_607 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_609 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_611 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_613 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_615 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_617 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_619 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_621 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_623 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_625 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_627 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_629 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_633 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_635 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_637 = new(1);
    private global::System.Threading.SemaphoreSlim? _containerInstanceLock_1_639 = new(1);

    /// <summary>
    /// Private, so outside this class the only way to get a Container is DIE_CreateContainer, which
    /// also runs the eager initialization. The constructor itself only stores the four values.
    /// </summary>
    private Container(global::DeepL.ViewModels.Settings.IOriginalSettings propertiesSettings, global::DeepL.Utilities.Program.IProgram program, global::DeepL.Utilities.Program.IProgramArguments programArguments, global::DeepL.Utilities.DI.IDisposeOnAppExit disposeOnAppExit)
    {
        // No argument is checked for null; a null is stored as given and only surfaces where the
        // value is read. All four are stored before InitializeInstances_1_26 runs, so everything
        // it builds can read them.
        DIE_Factory_PropertiesSettings = propertiesSettings;
        DIE_Factory_Program = program;
        DIE_Factory_ProgramArguments = programArguments;
        DIE_Factory_DisposeOnAppExit = disposeOnAppExit;
    }

    /// <summary>
    /// Builds the container and creates the initialized instances before handing it out. If any of
    /// those creations throws, the exception leaves this method and no container is returned.
    /// </summary>
    internal static global::DeepL.DI.Container DIE_CreateContainer(global::DeepL.ViewModels.Settings.IOriginalSettings propertiesSettings, global::DeepL.Utilities.Program.IProgram program, global::DeepL.Utilities.Program.IProgramArguments programArguments, global::DeepL.Utilities.DI.IDisposeOnAppExit disposeOnAppExit)
    {
        global::DeepL.DI.Container container_1_26 = new global::DeepL.DI.Container(propertiesSettings, program, programArguments, disposeOnAppExit);
        // Runs before the container is returned, so no other code can hold it yet and no Dispose
        // can overlap with it. InitializeInstances_1_26 accordingly has no disposal check.
        container_1_26.InitializeInstances_1_26();
        return container_1_26;
    }

    // [InitializedInstances], in the configuration's order: created once, before the first resolution.
    private void InitializeInstances_1_26()
    {
        // Objects created during this resolution are collected in two places: the list goes to
        // transientScopeDisposal_1_23, and the stack is pushed as one entry onto _disposal_1_5.
        // Both stay local until every creation below has succeeded.
        global::System.Collections.Generic.List<object> list_1_26 = new global::System.Collections.Generic.List<object>();
        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_1_26 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        try
        {
            // Incremented inside the try, so the matching decrement in the finally always runs,
            // even when a creation throws.
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            // First: App, which takes this instance, is created on the way (BlockUsageListener → DispatcherSchedulerOwner → App).
            _initializedNativeMessagingCommunication_1_19 = CreateNativeMessagingCommunication_20_2(concurrentStack_1_26, list_1_26);
            _initializedInitializeLoginTrigger_1_6 = CreateInitializeLoginTrigger_7_2(concurrentStack_1_26, list_1_26);
            _initializedCefLibraryLoader_1_7 = CreateCefLibraryLoader_8_2(concurrentStack_1_26, list_1_26);
            _initializedOpenTelemetryPerformanceTransactionManager_1_8 = CreateOpenTelemetryPerformanceTransactionManager_9_2(concurrentStack_1_26, list_1_26);
            _initializedCultureInfoSettingsViewModel_1_9 = CreateCultureInfoSettingsViewModel_10_2(concurrentStack_1_26, list_1_26);
            _initializedFeatureGatesManager_1_10 = CreateFeatureGatesManager_11_2(concurrentStack_1_26, list_1_26);
            _initializedWakeUpObserver_1_11 = CreateWakeUpObserver_12_2(concurrentStack_1_26, list_1_26);
            _initializedBlockUsageListener_1_12 = CreateBlockUsageListener_13_2(concurrentStack_1_26, list_1_26);
            _initializedTranslatorShortcutObserver_1_13 = CreateTranslatorShortcutObserver_14_2(concurrentStack_1_26, list_1_26);
            _initializedRewriteShortcutObserver_1_14 = CreateRewriteShortcutObserver_15_2(concurrentStack_1_26, list_1_26);
            _initializedDocTransShortcutObserver_1_15 = CreateDocTransShortcutObserver_16_2(concurrentStack_1_26, list_1_26);
            _initializedSystemNotificationsListener_1_16 = CreateSystemNotificationsListener_17_2(concurrentStack_1_26, list_1_26);
            _initializedOidcNotifier_1_17 = CreateOidcNotifier_18_2(concurrentStack_1_26, list_1_26);
            _initializedMainWindowHideAssistantTrigger_1_18 = CreateMainWindowHideAssistantTrigger_19_2(concurrentStack_1_26, list_1_26);
            _initializedNativeMessagingConnectionListener_1_20 = CreateNativeMessagingConnectionListener_21_2(concurrentStack_1_26, list_1_26);
            // Reached only when all fifteen creations succeeded. On a failure, the partly filled
            // stack and list are given to the exception handler instead of being registered here.
            _disposal_1_5.Push(concurrentStack_1_26);
            // transientScopeDisposal_1_23 is a plain List shared with every create function, and
            // the semaphore keeps AddRange calls from different threads apart. Release sits in a
            // finally, so a throwing AddRange cannot leave the count at 0 and block every later
            // resolution.
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(list_1_26);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
        }
        catch (global::System.Exception e_1_26)
        {
            // Any exception lands here together with the objects built so far, including one
            // thrown by a creation halfway through the list. The helper gets this container, the
            // exception and both collections, and the exception it returns is what the caller
            // sees.
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_1_26, concurrentStack_1_26, list_1_26);
        }
        finally
        {
            // The decrement comes before ReleaseDisposeAsync_0_21, which takes the counter by ref;
            // in the other order the helper would still count this finishing resolution. Both run
            // in the finally, so success and failure take the same path.
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    /// <summary>
    /// Entry point for App. The steps are: refuse if disposed, count the resolution, build, check
    /// again, register the created objects, then return. On any failure the partial objects go to
    /// the exception handler. The other three create functions repeat these steps for another type.
    /// </summary>
    internal global::DeepL.Views.App CreateApp()
    {
        // Per-call collections: each call tracks only the objects it creates itself, so concurrent
        // calls do not mix their objects.
        global::System.Collections.Generic.List<object> list_22_0 = new global::System.Collections.Generic.List<object>();
        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_22_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        // The first check sits outside the try. On a disposed container it throws before anything
        // is created, the counter is never incremented, and neither the catch nor the finally
        // runs.
        if (Disposed_1_2)
        {
            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.App\u0022 instance anymore.");
        }
        try
        {
            // Counts this resolution so Dispose waits for it. For example, with two CreateApp
            // calls in progress the counter is 2. Dispose sets the flag, then spins until both
            // finally blocks have brought it down to 0.
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            global::DeepL.Views.App localReturnValue_22_0 = CreateApp_22_2(concurrentStack_22_0, list_22_0);
            // The second check is needed because Dispose can set the flag after the first check:
            // either before the increment above, in which case Dispose may not wait for this call,
            // or while the objects were being built. Throwing here, inside the try, hands the new
            // objects to the exception handler instead of pushing them onto a disposal stack that
            // Dispose may already be emptying. The caller never receives an object from a disposed
            // container.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.App\u0022 instance anymore.");
            }
            // Registration happens only after the second check, so any push here is covered by the
            // counter, and Dispose waits for it before emptying _disposal_1_5.
            _disposal_1_5.Push(concurrentStack_22_0);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(list_22_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            // Returned while the counter is still incremented; the finally runs after registration
            // is complete.
            return localReturnValue_22_0;
        }
        catch (global::System.Exception e_22_0)
        {
            // This also receives the ObjectDisposedException from the second check, together with
            // whatever was built before it.
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_22_0, concurrentStack_22_0, list_22_0);
        }
        finally
        {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    /// <summary>
    /// Same steps as CreateApp; only the resolved type and the inner function differ.
    /// </summary>
    internal global::DeepL.Views.IAppRemovalContext CreateAppRemovalContext()
    {
        global::System.Collections.Generic.List<object> list_23_0 = new global::System.Collections.Generic.List<object>();
        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_23_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (Disposed_1_2)
        {
            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.IAppRemovalContext\u0022 instance anymore.");
        }
        try
        {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            global::DeepL.Views.IAppRemovalContext localReturnValue_23_0 = CreateIAppRemovalContext_23_2(concurrentStack_23_0, list_23_0);
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.IAppRemovalContext\u0022 instance anymore.");
            }
            _disposal_1_5.Push(concurrentStack_23_0);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(list_23_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            return localReturnValue_23_0;
        }
        catch (global::System.Exception e_23_0)
        {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_23_0, concurrentStack_23_0, list_23_0);
        }
        finally
        {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    /// <summary>
    /// Same steps as CreateApp; only the resolved type and the inner function differ.
    /// </summary>
    internal global::DeepL.Models.ABExperimentation.IAbManageChoosers CreateAbManageChoosers()
    {
        global::System.Collections.Generic.List<object> list_24_0 = new global::System.Collections.Generic.List<object>();
        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_24_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (Disposed_1_2)
        {
            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Models.ABExperimentation.IAbManageChoosers\u0022 instance anymore.");
        }
        try
        {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            global::DeepL.Models.ABExperimentation.IAbManageChoosers localReturnValue_24_0 = CreateIAbManageChoosers_24_2(concurrentStack_24_0, list_24_0);
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Models.ABExperimentation.IAbManageChoosers\u0022 instance anymore.");
            }
            _disposal_1_5.Push(concurrentStack_24_0);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(list_24_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            return localReturnValue_24_0;
        }
        catch (global::System.Exception e_24_0)
        {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_24_0, concurrentStack_24_0, list_24_0);
        }
        finally
        {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    /// <summary>
    /// Same steps as CreateApp; only the resolved type and the inner function differ.
    /// </summary>
    internal global::DeepL.Models.App.IInstallationSourceManager CreateInstallationSourceManager()
    {
        global::System.Collections.Generic.List<object> list_25_0 = new global::System.Collections.Generic.List<object>();
        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_25_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if (Disposed_1_2)
        {
            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Models.App.IInstallationSourceManager\u0022 instance anymore.");
        }
        try
        {
            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            global::DeepL.Models.App.IInstallationSourceManager localReturnValue_25_0 = CreateIInstallationSourceManager_25_2(concurrentStack_25_0, list_25_0);
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Models.App.IInstallationSourceManager\u0022 instance anymore.");
            }
            _disposal_1_5.Push(concurrentStack_25_0);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(list_25_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            return localReturnValue_25_0;
        }
        catch (global::System.Exception e_25_0)
        {
            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_25_0, concurrentStack_25_0, list_25_0);
        }
        finally
        {
            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    // Every object a container function pushed onto a disposal stack is one to dispose synchronously (the generator
    // lists their types here; that list was not shipped).
    bool global::MrMeeseeks.DIE.IDisposableRange_0_9.ShouldBeDisposed_0_10(object disposable) => true;

    /// <summary>
    /// Returns false for every object. With ShouldBeDisposed_0_10 returning true, every object is
    /// classed as one to dispose synchronously, whether disposal starts from Dispose or
    /// DisposeAsync.
    /// </summary>
    bool global::MrMeeseeks.DIE.IDisposableRange_0_9.ShouldBeDisposedAsync_0_11(object disposable) => false;

    /// <summary>
    /// Only the first call to Dispose or DisposeAsync does any work; later calls return without
    /// effect.
    /// </summary>
    public void Dispose()
    {
        // Exchange sets the flag and returns the old value in one atomic step, so of several
        // concurrent Dispose or DisposeAsync calls exactly one sees 0. The others return at once,
        // possibly before disposal has finished.
        if (global::System.Threading.Interlocked.Exchange(ref _disposed_1_0, 1) is not 0)
        {
            return;
        }

        // The finally blocks only make this call when a resolution ends. Calling it right after
        // the flag is set covers the case where no resolution is running, when nothing else would
        // call it after the flag changed.
        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        // Blocks the calling thread until no resolution is in flight. If Dispose is called from
        // code running inside a resolution of this container, the counter stays at 1 or more and
        // this wait does not end.
        global::System.Threading.SpinWait.SpinUntil(() => resolutionCounter_1_21 is 0);
        // Runs only once the counter has reached 0. Resolutions that start after the flag was set
        // throw at one of their two checks without pushing, so the disposal stacks no longer grow.
        global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeSyncOnly_0_2(this);
    }

    /// <summary>
    /// The async counterpart of Dispose. It shares the same flag, so whichever of the two runs
    /// first does the disposal.
    /// </summary>
    public async global::System.Threading.Tasks.ValueTask DisposeAsync()
    {
        if (global::System.Threading.Interlocked.Exchange(ref _disposed_1_0, 1) is not 0)
        {
            return;
        }

        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        // Waits without blocking a thread until ReleaseDisposeAsync_0_21 completes the task. As
        // with Dispose, a resolution of this container that awaits this still counts as running
        // while it waits.
        await releaseDisposeAsync_1_22.Task;
        // Disposal starts only after the task above has completed.
        await global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeAsync_0_3(this);
    }
}
#nullable restore
