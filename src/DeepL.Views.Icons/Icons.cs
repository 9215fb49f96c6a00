// Blank placeholders: the icon resources were not shipped. Each icon the views name is an empty, square element.
using System.Windows.Controls;

namespace DeepL.Views.Icons;

public class IconPlaceholder : Canvas
{
    public IconPlaceholder()
    {
        Width = 24;
        Height = 24;
    }
}

public sealed class BookOpen : IconPlaceholder;

public sealed class Cog8Tooth : IconPlaceholder;

public sealed class DocumentText : IconPlaceholder;

public sealed class Formality : IconPlaceholder;

public sealed class Glossary : IconPlaceholder;

public sealed class InformationCircle : IconPlaceholder;

public sealed class Keyboard : IconPlaceholder;

public sealed class Language : IconPlaceholder;

public sealed class ProductWrite : IconPlaceholder;

public sealed class Replace : IconPlaceholder;

public sealed class Scan : IconPlaceholder;
