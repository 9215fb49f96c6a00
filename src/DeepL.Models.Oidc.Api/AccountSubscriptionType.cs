/*
 * Account subscription kinds, with zero reserved for Unspecified.
 */
namespace DeepL.Models.Oidc.Api;

public enum AccountSubscriptionType
{
    Unspecified = 0,
    Single = 1,
    SubAccount = 2,
    TeamAdmin = 3
}
