using System;
using System.Collections.Generic;

namespace DeepL.Models.FeatureGates;

/// <summary>
/// Feature Gate Persistence Interface Prototype
/// </summary>
public interface IFeatureGatesPersistence
{
    /// <summary>
    /// Get All Feature Gates
    /// </summary>
    IList<FeatureGateItem> AllFeatureGateItems { get; }
    
    /// <summary>
    ///  Get Feature Gates Items for a specific user
    /// </summary>
    /// <param name="userId"></param>
    /// <returns></returns>
    IList<FeatureGateItem> Get(Guid userId);
    /// <summary>
    /// Update Feature Gates for a specific user
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="itemsToUpdate"></param>
    /// <returns></returns>
    bool Update(Guid userId, IList<FeatureGateItem> itemsToUpdate);

    /// <summary>
    /// Update a single Feature Gate item
    /// </summary>
    /// <param name="featureGateItem"></param>
    /// <returns></returns>
    bool Update(FeatureGateItem featureGateItem);
}
