/*
 * An empty Message subclass, so receivers can tell it apart only by its type.
 */
namespace DeepL.Models.Messages.FavoriteTranslations {
    public class FavoriteTranslationsError : Message { }
}
