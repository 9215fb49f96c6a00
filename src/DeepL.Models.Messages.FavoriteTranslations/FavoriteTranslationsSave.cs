/*
 * An empty Message subclass; its type is the only information it carries.
 */
namespace DeepL.Models.Messages.FavoriteTranslations {
    public class FavoriteTranslationsSave : Message { }
}
