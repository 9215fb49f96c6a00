using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Configuration;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;

namespace DeepL.Models.B2B;

/// <summary>
///   Interface to fine grain adjustments to specific configuration parameters.
/// </summary>
public interface IB2BAdminConfigurationHandling
{
  /// <summary>
  ///   The observable notifies about the administrator applied changes.
  /// </summary>
  IObservable<Unit> ObserveChange { get; }

  /// <summary>
  ///   Applies all changes in the property to the configuration parameters. This also notifies the consumers through
  ///   <see cref="ObserveChange" />.
  /// </summary>
  void ApplyChanges();

  /// <summary>
  ///   <c>true</c> if the usage of the app in non-enterprise environment is blocked.
  /// </summary>
  bool IsFreeAppUsageBlocked { get; set; }
}

/// <summary>
///   The main implementation of <see cref="IB2BAdminConfigurationHandling" />.
/// </summary>
internal sealed class B2BAdminConfigurationHandling : IB2BAdminConfigurationHandling, IContainerInstance, IDisposable
{
  public const string FreeAppUsageSettingName = "free.app.usage.blocked";

  private readonly IAppConfiguration appConfiguration;

  private readonly CompositeDisposable compositeDisposable = new();

  private readonly Subject<Unit> observeChange = new();

  public B2BAdminConfigurationHandling(IAppConfiguration appConfiguration,
                                       IAppConfigurationRegistry appConfigurationRegistry)
  {
    this.appConfiguration = appConfiguration;

    appConfigurationRegistry.RegisterAppConfigurationSetting(FreeAppUsageSettingName, false, true);

    observeChange.DisposeLaterBy(compositeDisposable);
  }

  /// <summary>
  /// AsObservable hides the subject, so consumers can subscribe but cannot push values themselves.
  /// </summary>
  public IObservable<Unit> ObserveChange => observeChange.AsObservable();

  public bool IsFreeAppUsageBlocked
  {
    // Reads as false when the setting has no stored value.
    get => appConfiguration.GetValueOrDefault(FreeAppUsageSettingName, false);
    // Writing the value does not notify subscribers; callers must call ApplyChanges afterwards so
    // consumers of ObserveChange see the change.
    set => appConfiguration.SetValue(FreeAppUsageSettingName, value);
  }

  public void ApplyChanges()
  {
    // A plain Subject does not replay, so only current subscribers receive this signal; later
    // subscribers miss it.
    observeChange.OnNextUnit();
  }

  public void Dispose()
  {
    compositeDisposable.Dispose();
  }
}
