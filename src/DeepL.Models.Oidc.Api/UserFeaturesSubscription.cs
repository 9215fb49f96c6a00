using System.Collections.Immutable;

namespace DeepL.Models.Oidc.Api;

/// <summary>
/// Describes subscription-related permissions assigned to each user.
/// </summary>
public record UserFeaturesSubscription
{
    /// <summary>
    /// Has expired subscription or not complete any payment
    /// </summary>
    public bool HasInactiveSubscriptionWarning { get; init; }

    /// <summary>
    /// Can access Billing tab, this includes 
    /// * Manage subscription ( Upgrade/Downgrade )
    /// * Manage payment method ( Add/Edit/Delete )
    /// * Manage Invoice Information (add/edit/delete)
    /// * Download any available Invoices that has been created for the current account
    /// </summary>
    public bool CanAccessBillingTab { get; init; }

    /// <summary>
    /// Can access usage information that includes
    /// * Information about your sub expiry (for subscription)
    /// * Information about how long until your license expires (for TOL)
    /// * Usage Information 
    /// * Allows for top up purchases
    /// </summary>
    public bool CanAccessUsageInformation { get; init; }

    /// <summary>
    /// Is a team member, users with this value as true will have isolated experience with specific 
    /// functionalities for platform
    /// Contrary to CanAccessManagementTab and CanAccessTeamManagementTab that only indicates they
    /// CAN access those two respectively.
    /// </summary>
    public bool IsTeamMember { get; init; }

    /// <summary>
    /// Possible up-grade alternatives
    /// [Sales, Pro, Pro_VAT, Pro_NoVAT]
    /// </summary>
    public string[] SelectableUpgradeOptions { get; init; } = [];

    /// <summary>
    /// Feature to create a free account is enabled
    /// </summary>
    public bool CanCreateAccount { get; init; }

    /// <summary>
    /// Can access Management tab, this includes
    /// * Personal information such as, avatar, name, occupation
    /// * Email notification settings 
    /// * Change user account password
    /// </summary>
    public bool CanAccessManagementTab { get; init; }

    /// <summary>
    /// User is allowed to execute up- and downgrades for licenses they are managing
    /// For personal accounts this is completely depending on the quota, since there are 
    /// no licenses involved. For those the configuration might depend on the message.
    /// Teams is done with Licenses and is therefore allowed.
    /// </summary>
    public bool ManagedUpAndDowngrades { get; init; } = false;

    /// <summary>
    /// This flag indicates a reason why the user is not allowed to directly
    /// perform the checkout process.
    /// </summary>
    public UserFeaturesSubscriptionCheckoutForbiddenReason[] CheckoutForbiddenReasons { get; init; } = [];

    /// <summary>
    /// Can access Team management tab, this includes 
    /// * Team Administration; Create/view/edit Administrator
    /// * Manage Seats (For Licensee accounts)
    /// * Administrator privilege to be able to disable pro projects for users
    /// </summary>
    public bool CanAccessTeamManagementTab { get; init; }

    /// <summary>
    /// Will control a visibility of white-labeled tools
    /// Currently, when the value is not empty, it will hide "Create Free Account" link
    /// </summary>
    public string WhiteLabelVariant { get; init; } = string.Empty;

    /// <summary>
    /// Enables or disables the Home UI for users (e.g. having only acess to UI such as translator).
    /// </summary>
    public bool CanAccessHomeUi { get; init; }

    /// <summary>
    /// Permission to cancel subscription
    /// </summary>
    public bool CanCancelSubscriptions { get; init; }

    /// <summary>
    /// Used for Licenses, to be able to increase/decrease number of seats
    /// </summary>
    public bool CanChangeNumberOfSeats { get; init; }

    /// <summary>
    /// Grant admin ability to Control any domain they want, regardles if they own it or not. Should be
    /// used under heavily controlled context, mainly for our support and customer success.
    /// </summary>
    public bool CanDomainControl { get; init; }
}
