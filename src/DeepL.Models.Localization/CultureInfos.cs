/*
 * Creates, once per process, one CultureInfo per offered language, each in a named static field,
 * and gathers them into All and into the three-entry DefaultSuggestedLanguages.
 * CultureInfo.GetCultureInfo returns a cached, read-only culture, so the same code always yields
 * the same object and no caller can change it. The codes mix neutral two- and three-letter
 * languages, script forms and regional forms. TextTranslationLanguageMapper reads them through
 * TwoLetterISOLanguageName for source codes and Name for target codes. CultureParameterWorkaround
 * turns Portuguese and Chinese cultures like these into UI locales by their names.
 */
using System.Globalization;

namespace DeepL.Models.Localization;

/// <summary>The languages the app knows, by name; codes as the translation service uses them.</summary>
public static class CultureInfos
{
    /// <summary>
    /// GetCultureInfo throws CultureNotFoundException for a code the runtime cannot build a culture
    /// from. Because these are static initializers, the first use of CultureInfos would then throw
    /// TypeInitializationException, and so would every later use.
    /// </summary>
    public static readonly CultureInfo Acehnese = CultureInfo.GetCultureInfo("ace");
    /// <summary>
    /// Static fields are initialized in declaration order, so DefaultSuggestedLanguages and All
    /// must stay after every field; if either array were moved above the fields, it would hold
    /// nulls.
    /// </summary>
    public static readonly CultureInfo Afrikaans = CultureInfo.GetCultureInfo("af");
    public static readonly CultureInfo Albanian = CultureInfo.GetCultureInfo("sq");
    public static readonly CultureInfo Arabic = CultureInfo.GetCultureInfo("ar");
    public static readonly CultureInfo Aragonese = CultureInfo.GetCultureInfo("an");
    public static readonly CultureInfo Armenian = CultureInfo.GetCultureInfo("hy");
    public static readonly CultureInfo Assamese = CultureInfo.GetCultureInfo("as");
    public static readonly CultureInfo Aymara = CultureInfo.GetCultureInfo("ay");
    public static readonly CultureInfo Azerbaijani = CultureInfo.GetCultureInfo("az");
    public static readonly CultureInfo Bashkir = CultureInfo.GetCultureInfo("ba");
    public static readonly CultureInfo Basque = CultureInfo.GetCultureInfo("eu");
    public static readonly CultureInfo Belarusian = CultureInfo.GetCultureInfo("be");
    public static readonly CultureInfo Bengali = CultureInfo.GetCultureInfo("bn");
    /// <summary>
    /// Three-letter codes like this one and "ace" stand for languages without a two-letter ISO
    /// 639-1 code. For them TwoLetterISOLanguageName returns the three-letter code, so
    /// ToSourceLanguageCode and ToTargetLanguageCode both send "bho".
    /// </summary>
    public static readonly CultureInfo Bhojpuri = CultureInfo.GetCultureInfo("bho");
    public static readonly CultureInfo Bosnian = CultureInfo.GetCultureInfo("bs");
    public static readonly CultureInfo Breton = CultureInfo.GetCultureInfo("br");
    public static readonly CultureInfo Bulgarian = CultureInfo.GetCultureInfo("bg");
    public static readonly CultureInfo Burmese = CultureInfo.GetCultureInfo("my");
    /// <summary>
    /// Cantonese has its own language code rather than a Chinese region, so its
    /// TwoLetterISOLanguageName is not "zh". It therefore falls outside the "zh" checks in
    /// CultureParameterWorkaround.
    /// </summary>
    public static readonly CultureInfo Cantonese = CultureInfo.GetCultureInfo("yue");
    public static readonly CultureInfo Catalan = CultureInfo.GetCultureInfo("ca");
    public static readonly CultureInfo Cebuano = CultureInfo.GetCultureInfo("ceb");
    /// <summary>
    /// These are script subtags, not regions, and both share TwoLetterISOLanguageName "zh".
    /// ToSourceLanguageCode therefore sends "zh" for either one, while ToTargetLanguageCode keeps
    /// "zh-Hans" or "zh-Hant".
    /// </summary>
    public static readonly CultureInfo ChineseSimplified = CultureInfo.GetCultureInfo("zh-Hans");
    /// <summary>
    /// CultureParameterWorkaround treats a UI culture as Traditional Chinese when this name,
    /// compared case-insensitively, appears on its Parent chain. This culture itself therefore maps
    /// to the "zh-Hant" locale.
    /// </summary>
    public static readonly CultureInfo ChineseTraditional = CultureInfo.GetCultureInfo("zh-Hant");
    public static readonly CultureInfo Croatian = CultureInfo.GetCultureInfo("hr");
    public static readonly CultureInfo Czech = CultureInfo.GetCultureInfo("cs");
    public static readonly CultureInfo Danish = CultureInfo.GetCultureInfo("da");
    /// <summary>
    /// Dari has its own three-letter code rather than being a region of Persian (fa), so its Name
    /// "prs" stays distinct from Persian in target codes.
    /// </summary>
    public static readonly CultureInfo Dari = CultureInfo.GetCultureInfo("prs");
    public static readonly CultureInfo Dutch = CultureInfo.GetCultureInfo("nl");
    /// <summary>
    /// There are three English entries: neutral "en", "en-GB" and "en-US". All three give "en" to
    /// ToSourceLanguageCode, while ToTargetLanguageCode keeps the region, for example "en-GB".
    /// </summary>
    public static readonly CultureInfo English = CultureInfo.GetCultureInfo("en");
    public static readonly CultureInfo EnglishGb = CultureInfo.GetCultureInfo("en-GB");
    /// <summary>
    /// DefaultSuggestedLanguages uses this regional culture rather than neutral English, so the
    /// first default suggestion's target code is "en-US".
    /// </summary>
    public static readonly CultureInfo EnglishUs = CultureInfo.GetCultureInfo("en-US");
    public static readonly CultureInfo Esperanto = CultureInfo.GetCultureInfo("eo");
    public static readonly CultureInfo Estonian = CultureInfo.GetCultureInfo("et");
    public static readonly CultureInfo Finnish = CultureInfo.GetCultureInfo("fi");
    public static readonly CultureInfo French = CultureInfo.GetCultureInfo("fr");
    public static readonly CultureInfo Galician = CultureInfo.GetCultureInfo("gl");
    public static readonly CultureInfo Georgian = CultureInfo.GetCultureInfo("ka");
    /// <summary>
    /// German and French are the other two default suggestions. Both are neutral, so their source
    /// and target codes are the same ("de", "fr").
    /// </summary>
    public static readonly CultureInfo German = CultureInfo.GetCultureInfo("de");
    public static readonly CultureInfo Greek = CultureInfo.GetCultureInfo("el");
    public static readonly CultureInfo Guarani = CultureInfo.GetCultureInfo("gn");
    public static readonly CultureInfo Gujarati = CultureInfo.GetCultureInfo("gu");
    public static readonly CultureInfo HaitianCreole = CultureInfo.GetCultureInfo("ht");
    public static readonly CultureInfo Hausa = CultureInfo.GetCultureInfo("ha");
    public static readonly CultureInfo Hebrew = CultureInfo.GetCultureInfo("he");
    public static readonly CultureInfo Hindi = CultureInfo.GetCultureInfo("hi");
    public static readonly CultureInfo Hungarian = CultureInfo.GetCultureInfo("hu");
    public static readonly CultureInfo Icelandic = CultureInfo.GetCultureInfo("is");
    public static readonly CultureInfo Igbo = CultureInfo.GetCultureInfo("ig");
    public static readonly CultureInfo Indonesian = CultureInfo.GetCultureInfo("id");
    public static readonly CultureInfo Irish = CultureInfo.GetCultureInfo("ga");
    public static readonly CultureInfo Italian = CultureInfo.GetCultureInfo("it");
    public static readonly CultureInfo Japanese = CultureInfo.GetCultureInfo("ja");
    public static readonly CultureInfo Javanese = CultureInfo.GetCultureInfo("jv");
    public static readonly CultureInfo Kapampangan = CultureInfo.GetCultureInfo("pam");
    public static readonly CultureInfo Kazakh = CultureInfo.GetCultureInfo("kk");
    public static readonly CultureInfo Konkani = CultureInfo.GetCultureInfo("gom");
    public static readonly CultureInfo Korean = CultureInfo.GetCultureInfo("ko");
    /// <summary>
    /// Kurmanji and Sorani get separate three-letter codes instead of one shared Kurdish code, so
    /// each is sent as its own language.
    /// </summary>
    public static readonly CultureInfo KurdishKurmanji = CultureInfo.GetCultureInfo("kmr");
    public static readonly CultureInfo KurdishSorani = CultureInfo.GetCultureInfo("ckb");
    public static readonly CultureInfo Kyrgyz = CultureInfo.GetCultureInfo("ky");
    public static readonly CultureInfo Latin = CultureInfo.GetCultureInfo("la");
    public static readonly CultureInfo Latvian = CultureInfo.GetCultureInfo("lv");
    public static readonly CultureInfo Lingala = CultureInfo.GetCultureInfo("ln");
    public static readonly CultureInfo Lithuanian = CultureInfo.GetCultureInfo("lt");
    public static readonly CultureInfo Lombard = CultureInfo.GetCultureInfo("lmo");
    public static readonly CultureInfo Luxembourgish = CultureInfo.GetCultureInfo("lb");
    public static readonly CultureInfo Macedonian = CultureInfo.GetCultureInfo("mk");
    public static readonly CultureInfo Maithili = CultureInfo.GetCultureInfo("mai");
    public static readonly CultureInfo Malagasy = CultureInfo.GetCultureInfo("mg");
    public static readonly CultureInfo Malay = CultureInfo.GetCultureInfo("ms");
    public static readonly CultureInfo Malayalam = CultureInfo.GetCultureInfo("ml");
    public static readonly CultureInfo Maltese = CultureInfo.GetCultureInfo("mt");
    public static readonly CultureInfo Maori = CultureInfo.GetCultureInfo("mi");
    public static readonly CultureInfo Marathi = CultureInfo.GetCultureInfo("mr");
    public static readonly CultureInfo Mongolian = CultureInfo.GetCultureInfo("mn");
    public static readonly CultureInfo Nepali = CultureInfo.GetCultureInfo("ne");
    /// <summary>
    /// The code is "nb", so both mappings send "nb" and never "no", even though the field is named
    /// Norwegian.
    /// </summary>
    public static readonly CultureInfo Norwegian = CultureInfo.GetCultureInfo("nb");
    public static readonly CultureInfo Occitan = CultureInfo.GetCultureInfo("oc");
    public static readonly CultureInfo Oromo = CultureInfo.GetCultureInfo("om");
    public static readonly CultureInfo Pangasinan = CultureInfo.GetCultureInfo("pag");
    public static readonly CultureInfo Pashto = CultureInfo.GetCultureInfo("ps");
    public static readonly CultureInfo Persian = CultureInfo.GetCultureInfo("fa");
    public static readonly CultureInfo Polish = CultureInfo.GetCultureInfo("pl");
    /// <summary>
    /// Neutral "pt" has no region. CultureParameterWorkaround maps only non-neutral Portuguese to
    /// "pt-BR" or "pt-PT", so this culture falls through and stays "pt".
    /// </summary>
    public static readonly CultureInfo Portuguese = CultureInfo.GetCultureInfo("pt");
    /// <summary>
    /// CultureParameterWorkaround matches this exact name, ignoring case. Every other regional
    /// Portuguese UI culture, including "pt-PT" below, becomes "pt-PT".
    /// </summary>
    public static readonly CultureInfo PortugueseBr = CultureInfo.GetCultureInfo("pt-BR");
    public static readonly CultureInfo PortuguesePt = CultureInfo.GetCultureInfo("pt-PT");
    public static readonly CultureInfo Punjabi = CultureInfo.GetCultureInfo("pa");
    public static readonly CultureInfo Quechua = CultureInfo.GetCultureInfo("qu");
    public static readonly CultureInfo Romanian = CultureInfo.GetCultureInfo("ro");
    public static readonly CultureInfo Russian = CultureInfo.GetCultureInfo("ru");
    public static readonly CultureInfo Sanskrit = CultureInfo.GetCultureInfo("sa");
    public static readonly CultureInfo Serbian = CultureInfo.GetCultureInfo("sr");
    public static readonly CultureInfo Sesotho = CultureInfo.GetCultureInfo("st");
    public static readonly CultureInfo Sicilian = CultureInfo.GetCultureInfo("scn");
    public static readonly CultureInfo Slovak = CultureInfo.GetCultureInfo("sk");
    public static readonly CultureInfo Slovenian = CultureInfo.GetCultureInfo("sl");
    /// <summary>
    /// Neutral "es", "es-ES" and "es-419" all give "es" to ToSourceLanguageCode. As targets, they
    /// keep their full names.
    /// </summary>
    public static readonly CultureInfo Spanish = CultureInfo.GetCultureInfo("es");
    public static readonly CultureInfo SpanishEs = CultureInfo.GetCultureInfo("es-ES");
    /// <summary>
    /// 419 is the UN M.49 region code for Latin America and the Caribbean, used in BCP 47 tags such
    /// as this one.
    /// </summary>
    public static readonly CultureInfo SpanishLatinAmerican = CultureInfo.GetCultureInfo("es-419");
    public static readonly CultureInfo Sundanese = CultureInfo.GetCultureInfo("su");
    public static readonly CultureInfo Swahili = CultureInfo.GetCultureInfo("sw");
    public static readonly CultureInfo Swedish = CultureInfo.GetCultureInfo("sv");
    public static readonly CultureInfo Tagalog = CultureInfo.GetCultureInfo("tl");
    public static readonly CultureInfo Tajik = CultureInfo.GetCultureInfo("tg");
    public static readonly CultureInfo Tamil = CultureInfo.GetCultureInfo("ta");
    public static readonly CultureInfo Tatar = CultureInfo.GetCultureInfo("tt");
    public static readonly CultureInfo Telugu = CultureInfo.GetCultureInfo("te");
    public static readonly CultureInfo Tsonga = CultureInfo.GetCultureInfo("ts");
    public static readonly CultureInfo Tswana = CultureInfo.GetCultureInfo("tn");
    public static readonly CultureInfo Turkish = CultureInfo.GetCultureInfo("tr");
    public static readonly CultureInfo Turkmen = CultureInfo.GetCultureInfo("tk");
    public static readonly CultureInfo Ukrainian = CultureInfo.GetCultureInfo("uk");
    public static readonly CultureInfo Urdu = CultureInfo.GetCultureInfo("ur");
    public static readonly CultureInfo Uzbek = CultureInfo.GetCultureInfo("uz");
    public static readonly CultureInfo Vietnamese = CultureInfo.GetCultureInfo("vi");
    public static readonly CultureInfo Welsh = CultureInfo.GetCultureInfo("cy");
    public static readonly CultureInfo Wolof = CultureInfo.GetCultureInfo("wo");
    public static readonly CultureInfo Xhosa = CultureInfo.GetCultureInfo("xh");
    public static readonly CultureInfo Yiddish = CultureInfo.GetCultureInfo("yi");
    /// <summary>
    /// All repeats these fields by hand in the same order. A new field needs an entry there too, or
    /// it is missing from All.
    /// </summary>
    public static readonly CultureInfo Zulu = CultureInfo.GetCultureInfo("zu");

    /// <summary>Suggested target languages before the user has chosen any; its length is the number of suggestions kept.</summary>
    public static readonly CultureInfo[] DefaultSuggestedLanguages = [EnglishUs, German, French];

    /// <summary>Every language above.</summary>
    public static readonly CultureInfo[] All =
    [
        Acehnese,
        Afrikaans,
        Albanian,
        Arabic,
        Aragonese,
        Armenian,
        Assamese,
        Aymara,
        Azerbaijani,
        Bashkir,
        Basque,
        Belarusian,
        Bengali,
        Bhojpuri,
        Bosnian,
        Breton,
        Bulgarian,
        Burmese,
        Cantonese,
        Catalan,
        Cebuano,
        ChineseSimplified,
        ChineseTraditional,
        Croatian,
        Czech,
        Danish,
        Dari,
        Dutch,
        English,
        EnglishGb,
        EnglishUs,
        Esperanto,
        Estonian,
        Finnish,
        French,
        Galician,
        Georgian,
        German,
        Greek,
        Guarani,
        Gujarati,
        HaitianCreole,
        Hausa,
        Hebrew,
        Hindi,
        Hungarian,
        Icelandic,
        Igbo,
        Indonesian,
        Irish,
        Italian,
        Japanese,
        Javanese,
        Kapampangan,
        Kazakh,
        Konkani,
        Korean,
        KurdishKurmanji,
        KurdishSorani,
        Kyrgyz,
        Latin,
        Latvian,
        Lingala,
        Lithuanian,
        Lombard,
        Luxembourgish,
        Macedonian,
        Maithili,
        Malagasy,
        Malay,
        Malayalam,
        Maltese,
        Maori,
        Marathi,
        Mongolian,
        Nepali,
        Norwegian,
        Occitan,
        Oromo,
        Pangasinan,
        Pashto,
        Persian,
        Polish,
        Portuguese,
        PortugueseBr,
        PortuguesePt,
        Punjabi,
        Quechua,
        Romanian,
        Russian,
        Sanskrit,
        Serbian,
        Sesotho,
        Sicilian,
        Slovak,
        Slovenian,
        Spanish,
        SpanishEs,
        SpanishLatinAmerican,
        Sundanese,
        Swahili,
        Swedish,
        Tagalog,
        Tajik,
        Tamil,
        Tatar,
        Telugu,
        Tsonga,
        Tswana,
        Turkish,
        Turkmen,
        Ukrainian,
        Urdu,
        Uzbek,
        Vietnamese,
        Welsh,
        Wolof,
        Xhosa,
        Yiddish,
        Zulu
    ];
}
