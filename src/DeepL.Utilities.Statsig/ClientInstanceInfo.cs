/*
 * Identifiers of one client instance, used to build the user that feature gates are evaluated for.
 */
namespace DeepL.Utilities.Statsig;

public record ClientInstanceInfo(
    string InstanceId,
    string AccountId,
    string OrganisationId
);
