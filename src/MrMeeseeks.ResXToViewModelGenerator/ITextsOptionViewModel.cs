/*
 * A read-only contract that exposes one CultureInfo and nothing else.
 */
using System.Globalization;

namespace MrMeeseeks.ResXToViewModelGenerator;

public interface ITextsOptionViewModel
{
    CultureInfo CultureInfo { get; }
}
