namespace DeepL.ViewModels.Helper;

/// <summary>Checks a property value for <see cref="ViewModelBase"/>; yields the error texts, none if valid.</summary>
public interface IValidator
{
    IEnumerable<string> Validate(object? value);
}
