/*
 * A translator-specific request handler type; all of its behaviour comes from
 * AbstractDeepLRequestHandler.
 */
using DeepL.Utilities.DI;
using DeepL.Views.Browser;

namespace DeepL.Views.Translator.Browser;

public interface ITextTranslatorRequestHandler : IDeepLRequestHandler;

internal sealed class TextTranslatorRequestHandler : AbstractDeepLRequestHandler, ITextTranslatorRequestHandler, IContainerInstance;
