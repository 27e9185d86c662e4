/*
 * Fetches cycle-count rows for one product at one location. The product GUID goes in its default
 * hyphenated text form and the location id as query values.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;
using Newtonsoft.Json.Linq;
namespace Studio.Client.Api
{
    public class CycleCountService : BaseService, ICycleCountService
    {
        public async Task<IList<CycleCountProduct>> GetCycleCountByProduct(Guid productId, long locationId)
        {
            JArray result = await Request<JArray>($"CycleCount?ProductId={productId.ToString()}&locationId={locationId}", HttpMethod.Get);
            return result.ToObject<IList<CycleCountProduct>>();
        }
    }
}
