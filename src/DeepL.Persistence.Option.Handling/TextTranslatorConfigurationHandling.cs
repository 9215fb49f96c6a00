/*
 * Text translator settings, handled by the shared BrowserConfigurationHandling logic on the
 * TextTranslatorConfiguration part of the stored options.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.Option.Handling;

internal sealed class TextTranslatorConfigurationHandling(IRepository<Options> repository)
    : BrowserConfigurationHandling(repository, options => options.TextTranslatorConfiguration), ITextTranslatorConfigurationHandling, IContainerInstance;
