/*
 * An empty Message subclass whose type alone is the signal, with no payload.
 */
namespace DeepL.Models.Messages.FavoriteTranslations {
    public class FavoriteTranslationsFull : Message { }
}
