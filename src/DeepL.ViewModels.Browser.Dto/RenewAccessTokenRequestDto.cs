using System.Dynamic;
using DeepL.Utilities;

namespace DeepL.ViewModels.Browser.Dto;

/// <summary>
/// Represents an immutable DTO for renewing the access token
/// </summary>
internal sealed class RenewAccessTokenRequestDto
{
    public TimeSpan? ExpirationThreshold { get; init; }

    /// <summary>
    /// Creates a DTO instance from a dynamic request
    /// </summary>
    /// <param name="requestDto">Dynamic request containing the required values for renewing the access token</param>
    /// <returns>DTO with the concrete data</returns>
    public static RenewAccessTokenRequestDto FromDynamic(dynamic requestDto)
    {
        return new RenewAccessTokenRequestDto
        {
            ExpirationThreshold = Dynamics.IsPropertyExist(requestDto, "expirationThresholdInMs")
                ? TimeSpan.FromMilliseconds(requestDto.expirationThresholdInMs)
                : null
        };
    }

    /// <summary>
    /// Converts the request to a dynamic
    /// </summary>
    /// <returns>The dynamic value of the request</returns>
    public dynamic ToDynamic()
    {
        dynamic dynamicValue = new ExpandoObject();
        // The key is written only when a threshold is set, so a null threshold becomes an absent
        // property, matching how FromDynamic maps a missing key to null.
        if(ExpirationThreshold is { } expirationThreshold)
        {
            // TotalMilliseconds keeps fractions, e.g. 1.5 seconds gives 1500.
            dynamicValue.expirationThresholdInMs = expirationThreshold.TotalMilliseconds;
        }
        return dynamicValue;
    }
}
