// Stand-in server (not the real service): a plain guess of a text's language as the one-shot API's
// detected_source_language ("EN", "DE", ...): by script for non-Latin texts, else by the most common words and
// letters of a few languages; English when nothing points elsewhere.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DeepL.StandIn;

internal static class LanguageGuess
{
    private static readonly (string Language, string[] Words, string Letters)[] latinLanguages =
    [
        ("EN", ["the", "and", "is", "are", "you", "of", "to", "this", "that", "it", "with", "for", "have", "what"], ""),
        ("DE", ["der", "die", "das", "und", "ist", "nicht", "ich", "ein", "eine", "mit", "auf", "für", "sie", "wie", "hallo"], "äöüß"),
        ("FR", ["le", "la", "les", "et", "est", "une", "des", "je", "pas", "vous", "avec", "pour", "bonjour", "c'est"], "àâçéèêëîïôœùû"),
        ("ES", ["el", "los", "las", "y", "es", "una", "por", "para", "con", "hola", "qué", "está"], "ñ¿¡áíóú"),
        ("IT", ["il", "gli", "e", "è", "che", "non", "una", "per", "sono", "ciao", "della"], "àèìòù"),
        ("NL", ["het", "een", "en", "is", "niet", "ik", "van", "dat", "met", "hallo", "zijn"], "ĳ"),
        ("PL", ["i", "w", "nie", "się", "jest", "że", "na", "to", "cześć"], "ąęłśżźćń"),
        ("PT", ["o", "os", "as", "e", "é", "não", "um", "uma", "você", "olá", "com"], "ãõç")
    ];

    public static string Detect(string text)
    {
        if (text.Any(c => c is >= '\uAC00' and <= '\uD7AF'))
        {
            return "KO";
        }

        if (text.Any(c => c is >= '\u3040' and <= '\u30FF'))
        {
            return "JA";
        }

        if (text.Any(c => c is >= '\u4E00' and <= '\u9FFF'))
        {
            return "ZH";
        }

        if (text.Any(c => c is >= '\u0400' and <= '\u04FF'))
        {
            return text.Any(c => "іїєґІЇЄҐ".Contains(c)) ? "UK" : "RU";
        }

        if (text.Any(c => c is >= '\u0370' and <= '\u03FF'))
        {
            return "EL";
        }

        if (text.Any(c => c is >= '\u0600' and <= '\u06FF'))
        {
            return "AR";
        }

        var lower = text.ToLowerInvariant();
        var words = Regex.Split(lower, @"[^\p{L}']+").Where(w => w.Length > 0).ToList();
        var best = latinLanguages
            .Select(l => (l.Language, Score: words.Count(w => l.Words.Contains(w)) + 2 * lower.Count(c => l.Letters.Contains(c))))
            .OrderByDescending(s => s.Score)
            .First();
        return best.Score > 0 ? best.Language : "EN";
    }
}
