/*
 * Base for view models that raise property change notifications and run validation per property.
 * Setters call SetAndRaisePropertyChanged, which stores a changed value and then calls
 * RaisePropertyChanged. That method first re-validates the property if it has validators, then
 * raises PropertyChanged. Validation results are kept in the errors map, which backs the
 * INotifyDataErrorInfo members. ErrorsChanged is raised only when a property's error list actually
 * changes.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;

namespace DeepL.ViewModels.Helper;

public abstract class ViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo
{
    /// <summary>
    /// A key stays here only while its list holds at least one validator; disposing the last
    /// validator removes the key.
    /// </summary>
    private readonly Dictionary<string, List<IValidator>> validators = new();
    /// <summary>
    /// A key is present only while that property has at least one error, which is what HasErrors
    /// and HasErrorStrings test.
    /// </summary>
    private readonly Dictionary<string, string[]> errors = new();
    private EventHandler<DataErrorsChangedEventArgs>? errorsChanged;

    public event PropertyChangedEventHandler? PropertyChanged;

    event EventHandler<DataErrorsChangedEventArgs>? INotifyDataErrorInfo.ErrorsChanged
    {
        add => errorsChanged += value;
        remove => errorsChanged -= value;
    }

    bool INotifyDataErrorInfo.HasErrors => errors.Count > 0;

    /// <summary>
    /// A null name, which asks for errors of the whole object, always gets an empty sequence,
    /// because errors are kept only per property.
    /// </summary>
    IEnumerable INotifyDataErrorInfo.GetErrors(string? propertyName) =>
        propertyName is not null && errors.TryGetValue(propertyName, out var propertyErrors)
            ? propertyErrors
            : Array.Empty<string>();

    protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // Validation runs before PropertyChanged, so a handler of PropertyChanged already sees the
        // errors for the new value.
        if (propertyName is not null && validators.ContainsKey(propertyName))
            Validate(propertyName);
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <returns>false if the value was equal to the field (nothing raised)</returns>
    protected bool SetAndRaisePropertyChanged<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        // Example: field 5 and value 5 return false with no validation and no event; value 6
        // stores it, validates, raises PropertyChanged and returns true.
        if (EqualityComparer<T>.Default.Equals(field, value))
            return false;
        field = value;
        RaisePropertyChanged(propertyName);
        return true;
    }

    /// <summary>
    /// The lambda body must be a plain member access such as () =&gt; Title; any other shape fails
    /// the cast and throws InvalidCastException.
    /// </summary>
    protected bool SetAndRaisePropertyChanged<T>(ref T field, T value, Expression<Func<T>> property) =>
        SetAndRaisePropertyChanged(ref field, value, ((MemberExpression)property.Body).Member.Name);

    /// <summary>Validates the property on each change of it; disposing removes the validator.</summary>
    protected IDisposable AddValidator(string propertyName, IValidator validator)
    {
        if (!validators.TryGetValue(propertyName, out var propertyValidators))
            validators[propertyName] = propertyValidators = new List<IValidator>();
        propertyValidators.Add(validator);
        return Disposable.Create(() =>
        {
            propertyValidators.Remove(validator);
            if (propertyValidators.Count == 0)
                validators.Remove(propertyName);
            // Re-validates with the remaining validators; with none left, the property's errors
            // are cleared and ErrorsChanged is raised if it had any.
            Validate(propertyName);
        });
    }

    protected void ValidateAll()
    {
        // ToArray copies the keys, so ErrorsChanged handlers that add or dispose validators during
        // the loop cannot break the enumeration.
        foreach (var propertyName in validators.Keys.ToArray())
            Validate(propertyName);
    }

    protected bool HasErrorStrings(params string[] propertyNames) => propertyNames.Any(errors.ContainsKey);

    private void Validate(string propertyName)
    {
        string[] newErrors = [];
        if (validators.TryGetValue(propertyName, out var propertyValidators))
        {
            // Reads the current value by reflection; if no property of that name exists, the
            // validators receive null.
            var value = GetType()
                .GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.GetValue(this);
            newErrors = propertyValidators.SelectMany(validator => validator.Validate(value)).ToArray();
        }

        var hadErrors = errors.TryGetValue(propertyName, out var oldErrors);
        if (newErrors.Length == 0)
        {
            if (!hadErrors)
                return;
            errors.Remove(propertyName);
        }
        else
        {
            // SequenceEqual is order sensitive, so the same errors in a different order still
            // count as a change and raise ErrorsChanged.
            if (hadErrors && oldErrors!.SequenceEqual(newErrors))
                return;
            errors[propertyName] = newErrors;
        }
        errorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
    }
}
