/*
 * Gets cycle-count entries for one product at one location.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface ICycleCountService
    {
        Task<IList<CycleCountProduct>> GetCycleCountByProduct(Guid productId, long locationId);
    }
}
