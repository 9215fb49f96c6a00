using System.ComponentModel;

namespace MrMeeseeks.ResXToViewModelGenerator;

/// <summary>The UI texts of the current UI language; raises PropertyChanged for CurrentTexts and CurrentOption when it switches.</summary>
public interface ICurrentTextsViewModel : INotifyPropertyChanged
{
    ITextsViewModel CurrentTexts { get; }

    /// <summary>One option per culture that has texts; [0] is the neutral (default) texts.</summary>
    IReadOnlyList<ITextsOptionViewModel> AvailableOptions { get; }

    /// <summary>Setting it switches the UI culture and the texts.</summary>
    ITextsOptionViewModel CurrentOption { get; set; }

    /// <summary>Shows every text's key instead of the text until the next CurrentOption is set (hidden menu).</summary>
    void ShowKeys();
}
