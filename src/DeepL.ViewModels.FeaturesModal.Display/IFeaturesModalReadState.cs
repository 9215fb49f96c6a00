/*
 * Whether any features modal page is unread, now and on each change.
 */
using System;

namespace DeepL.ViewModels.FeaturesModal.Display;

public interface IFeaturesModalReadState : IDisposable
{
    bool IsAnyPageUnread { get; }

    IObservable<bool> ObserveIsAnyPageUnread { get; }
}
